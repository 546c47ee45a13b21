/*
 * Declares the COM dispatch interface of a user account: its settings, storage and bandwidth
 * limits and usage, and its actions. User is the coclass interface with the same GUID, through
 * which "new User()" creates a UserClass. Each settable property uses one DispId for both get and
 * set, as a dispatch property's get and put share an id. Properties without a setter can only be
 * read.
 */
namespace VelneVik
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("65F976FE-AD05-4799-969C-C24BBA1EC66F"), TypeLibType((short) 0x10c0)]
    public interface IUser
    {
        bool IsValid { [DispId(1)] get; }
        string Id { [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        string FriendlyName { [DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        DateTime CreationDate { [DispId(4)] get; }
        string Description { [DispId(5)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        UserType UserType { [DispId(6)] get; [DispId(6)] [param: In] set; }
        string SyncGroupId { [DispId(7)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(7)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        string AccessId { [DispId(8)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(8)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        ulong StorageLimit { [DispId(9)] get; [DispId(9)] [param: In] set; }
        ulong StorageAvailable { [DispId(10)] get; }
        ulong StorageUsed { [DispId(11)] get; }
        ulong BandwidthLimit { [DispId(12)] get; [DispId(12)] [param: In] set; }
        ulong BandwidthAvailable { [DispId(13)] get; }
        ulong BandwidthUsed { [DispId(14)] get; }
        string StorageFolder { [DispId(15)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(15)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        TimeframeLimit BandwidthCycle { [DispId(16)] get; [DispId(16)] [param: In] set; }
        /// <summary>
        /// This property is write-only: no getter is declared, so the paused state cannot be read
        /// back through this interface.
        /// </summary>
        bool ManuallyPaused { [DispId(17)] [param: In] set; }
        /// <summary>
        /// DispIds jump from 17 to 20, then continue in hex: 0x15 to 0x19 are 21 to 25, so every id
        /// stays unique. This method returns both figures in one call through its out parameters.
        /// </summary>
        [DispId(20)]
        void GetPhysicalStorageStats(out ulong TotalBytes, out ulong UsedBytes);
        [DispId(0x15)]
        ulong GetBandwidthUsageForMonth([In] uint MonthsAgo);
        [DispId(0x16)]
        ulong GetStorageUsageForMonth([In] uint MonthsAgo);
        [DispId(0x17)]
        void ForceCancel();
        [DispId(0x18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string BuildStorageDeviceConfigurationFile([In, MarshalAs(UnmanagedType.BStr)] string TargetPath);
        [DispId(0x19)]
        void SaveSettings();
    }

    /// <summary>
    /// Coclass interface: "new User()" creates a UserClass.
    /// </summary>
    [ComImport, Guid("65F976FE-AD05-4799-969C-C24BBA1EC66F"), CoClass(typeof(UserClass))]
    public interface User : IUser
    {
    }
}
