namespace VelneVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Creatable COM class. Its members forward to the native object through the runtime
    /// (InternalCall), so every DispId and signature here must match the registered type library
    /// exactly.
    /// </summary>
    [ComImport, Guid("85169796-4964-4CB0-8DC1-78A4E7E1091F"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ImportDataClass : IImportData, ImportData
    {
        /// <summary>
        /// DispIds are not contiguous. Gaps must stay as they are, because late-bound callers
        /// resolve members by these numbers and not by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Device GetDeviceAtIndex([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Device GetDeviceWithId([In, MarshalAs(UnmanagedType.BStr)] string Id);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void RescanDevices();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void ImportDataFromDevice([In, MarshalAs(UnmanagedType.BStr)] string DeviceId, [In, MarshalAs(UnmanagedType.BStr)] string UserId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void Cancel();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DataImportNotification PopNextImportNotification();
    }

    /// <summary>
    /// Members take implicit values 0, 1, 2 in declaration order. Reordering or inserting a member
    /// changes the integers sent across COM.
    /// </summary>
    [Guid("A7442E1F-453A-4993-B5FB-BEF4A6BA2CED")]
    public enum ImportDataState
    {
        ID_None,
        ID_Idle,
        ID_Running
    }

    /// <summary>
    /// ComSourceInterfaces takes a list of event interface names where each entry ends in a null
    /// and the whole list ends in a second null, so the trailing "\0\0" must stay.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("55711F35-77EC-4226-BB60-F9BF5F3DF3F2"), ComSourceInterfaces("VelneVik._IOBHMasterEvents\0\0")]
    public class PELTEFENMasterClass : IOBHMaster, PELTEFENMaster, _IOBHMasterEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void CopyDiagnosticLogs([MarshalAs(UnmanagedType.BStr)] string CopyToPath);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void SyncStartup();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetProductInfo([In, ComAliasName("VelneVik.ProductInfo")] ProductInfo ProdInfo);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ValidateIPAddressFormat([In, MarshalAs(UnmanagedType.BStr)] string IPAddressInput);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void AddIPFilteredAddressRange([In, ComAliasName("VelneVik.IPFilterType")] IPFilterType FilterType, [In, MarshalAs(UnmanagedType.BStr)] string IPAddressStart, [In, MarshalAs(UnmanagedType.BStr)] string IPAddressEnd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void RemoveIPFilteredAddressRange([In, ComAliasName("VelneVik.IPFilterType")] IPFilterType FilterType, [In, MarshalAs(UnmanagedType.BStr)] string IPAddressStart, [In, MarshalAs(UnmanagedType.BStr)] string IPAddressEnd);
        /// <summary>
        /// The two out strings are BSTRs allocated by the callee. The marshaler converts them to
        /// managed strings and frees the native copies.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void GetIPFilteredAddressRangeAtIndex([In] uint Index, [In, ComAliasName("VelneVik.IPFilterType")] IPFilterType FilterType, [MarshalAs(UnmanagedType.BStr)] out string IPAddressStart, [MarshalAs(UnmanagedType.BStr)] out string IPAddressEnd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern User GetUserAtIndex([In] uint Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern User GetUserWithId([In, MarshalAs(UnmanagedType.BStr)] string UserId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern void AddUser([In, MarshalAs(UnmanagedType.Interface)] User User);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern void DeleteUser([In, MarshalAs(UnmanagedType.Interface)] User User);
        /// <summary>
        /// The returned long is a search handle. It is passed unchanged to GetNextHistoryEvent and
        /// CloseHistoryEventSearch, and each opened handle should be closed with
        /// CloseHistoryEventSearch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        public virtual extern long OpenHistoryEventSearch();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        public virtual extern void GetNextHistoryEvent(long Handle, [MarshalAs(UnmanagedType.Interface)] EventNotification Event);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        public virtual extern void CloseHistoryEventSearch(long Handle);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        public virtual extern void ClearAllHistoryEvents();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        public virtual extern void ClearHistoryEventId([MarshalAs(UnmanagedType.BStr)] string EventId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        public virtual extern void GetHistoryEventFromId([MarshalAs(UnmanagedType.BStr)] string Id, [MarshalAs(UnmanagedType.Interface)] EventNotification Event);
        /// <summary>
        /// get_ and set_ share DispId 0x17 because together they form one indexed COM property.
        /// Changing either number separates the accessor pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        public virtual extern bool get_EventNotificationEnabled([ComAliasName("VelneVik.EventNotificationId")] EventNotificationId EventType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        public virtual extern void set_EventNotificationEnabled([ComAliasName("VelneVik.EventNotificationId")] EventNotificationId EventType, [In] bool pVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetStorageFolderWithLeastFreeSpace(out ulong TotalBytes, out ulong UsedBytes);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        public virtual extern void Authenticate();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27)]
        public virtual extern void FlushSettings();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)]
        public virtual extern void ForceCancel();
        /// <summary>
        /// Both strings are passed by ref, so the callee can replace the values passed in. Callers
        /// must pass initialised variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)]
        public virtual extern void IsNewVersionAvailable([MarshalAs(UnmanagedType.BStr)] ref string Ver, [MarshalAs(UnmanagedType.BStr)] ref string Http);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SyncGroup GetSyncGroupWithId([MarshalAs(UnmanagedType.BStr)] string SyncGroupId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2e)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SyncGroup GetSyncGroupAtIndex(uint Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2f)]
        public virtual extern void AddSyncGroup([MarshalAs(UnmanagedType.Interface)] SyncGroup SyncGroup);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30)]
        public virtual extern void DeleteSyncGroup([MarshalAs(UnmanagedType.Interface)] SyncGroup SyncGroup);
    }

    /// <summary>
    /// Values 0, 1 and 2 come from declaration order. IPF_Undefined is 0, which is also the default
    /// value of an uninitialised field of this type.
    /// </summary>
    [Guid("107FE840-1515-47B7-9FF3-5742367C9DF0")]
    public enum IPFilterType
    {
        IPF_Undefined,
        IPF_WhiteList,
        IPF_BlackList
    }

    /// <summary>
    /// The order fixes the integer sent to GetProductInfo. PI_None is 0, and the rest follow in
    /// sequence up to PI_Sku = 5.
    /// </summary>
    [Guid("2F0CE5E8-52F8-4AE6-B1E8-BD00CA8DDFD3")]
    public enum ProductInfo
    {
        PI_None,
        PI_Full_Name,
        PI_Short_Name,
        PI_Version_Number,
        PI_Purchase_Url,
        PI_Sku
    }

    /// <summary>
    /// 0x10c0 combines the TypeLibTypeFlags values FDispatchable (0x1000), FNonExtensible (0x80)
    /// and FDual (0x40). The interface is therefore dual and can be called both through the vtable
    /// and through IDispatch.
    /// </summary>
    [ComImport, Guid("82BF0BA9-1653-4C60-8F02-4D13630E3167"), TypeLibType((short) 0x10c0)]
    public interface IOBHMaster
    {
        [DispId(2)]
        void CopyDiagnosticLogs([MarshalAs(UnmanagedType.BStr)] string CopyToPath);
        [DispId(3)]
        void SyncStartup();
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetProductInfo([In, ComAliasName("VelneVik.ProductInfo")] ProductInfo ProdInfo);
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ValidateIPAddressFormat([In, MarshalAs(UnmanagedType.BStr)] string IPAddressInput);
        [DispId(6)]
        void AddIPFilteredAddressRange([In, ComAliasName("VelneVik.IPFilterType")] IPFilterType FilterType, [In, MarshalAs(UnmanagedType.BStr)] string IPAddressStart, [In, MarshalAs(UnmanagedType.BStr)] string IPAddressEnd);
        [DispId(7)]
        void RemoveIPFilteredAddressRange([In, ComAliasName("VelneVik.IPFilterType")] IPFilterType FilterType, [In, MarshalAs(UnmanagedType.BStr)] string IPAddressStart, [In, MarshalAs(UnmanagedType.BStr)] string IPAddressEnd);
        [DispId(9)]
        void GetIPFilteredAddressRangeAtIndex([In] uint Index, [In, ComAliasName("VelneVik.IPFilterType")] IPFilterType FilterType, [MarshalAs(UnmanagedType.BStr)] out string IPAddressStart, [MarshalAs(UnmanagedType.BStr)] out string IPAddressEnd);
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        User GetUserAtIndex([In] uint Index);
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        User GetUserWithId([In, MarshalAs(UnmanagedType.BStr)] string UserId);
        [DispId(13)]
        void AddUser([In, MarshalAs(UnmanagedType.Interface)] User User);
        [DispId(14)]
        void DeleteUser([In, MarshalAs(UnmanagedType.Interface)] User User);
        [DispId(0x10)]
        long OpenHistoryEventSearch();
        [DispId(0x11)]
        void GetNextHistoryEvent(long Handle, [MarshalAs(UnmanagedType.Interface)] EventNotification Event);
        [DispId(0x12)]
        void CloseHistoryEventSearch(long Handle);
        [DispId(0x13)]
        void ClearAllHistoryEvents();
        [DispId(20)]
        void ClearHistoryEventId([MarshalAs(UnmanagedType.BStr)] string EventId);
        [DispId(0x16)]
        void GetHistoryEventFromId([MarshalAs(UnmanagedType.BStr)] string Id, [MarshalAs(UnmanagedType.Interface)] EventNotification Event);
        /// <summary>
        /// This is the property getter half. It has no In attribute on the enum, while the setter's
        /// bool carries In. Keep the signatures as they are so they stay aligned with the type
        /// library.
        /// </summary>
        [DispId(0x17)]
        bool get_EventNotificationEnabled([ComAliasName("VelneVik.EventNotificationId")] EventNotificationId EventType);
        [DispId(0x17)]
        void set_EventNotificationEnabled([ComAliasName("VelneVik.EventNotificationId")] EventNotificationId EventType, [In] bool pVal);
        [DispId(0x19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetStorageFolderWithLeastFreeSpace(out ulong TotalBytes, out ulong UsedBytes);
        [DispId(0x1c)]
        void Authenticate();
        [DispId(0x27)]
        void FlushSettings();
        [DispId(0x2a)]
        void ForceCancel();
        [DispId(0x2b)]
        void IsNewVersionAvailable([MarshalAs(UnmanagedType.BStr)] ref string Ver, [MarshalAs(UnmanagedType.BStr)] ref string Http);
        [DispId(0x2d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SyncGroup GetSyncGroupWithId([MarshalAs(UnmanagedType.BStr)] string SyncGroupId);
        [DispId(0x2e)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SyncGroup GetSyncGroupAtIndex(uint Index);
        [DispId(0x2f)]
        void AddSyncGroup([MarshalAs(UnmanagedType.Interface)] SyncGroup SyncGroup);
        [DispId(0x30)]
        void DeleteSyncGroup([MarshalAs(UnmanagedType.Interface)] SyncGroup SyncGroup);
    }

    /// <summary>
    /// The coclass exposes IUser and the User interface. Its members must match IUser in DispId,
    /// order and signature.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("EF952671-2097-4619-8BB7-AD13FCF0147B"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class UserClass : IUser, User
    {
        /// <summary>
        /// UserClass DispIds start at 20 (0x14). They are independent of the PELTEFENMasterClass
        /// numbers, which happen to overlap.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        public virtual extern void GetPhysicalStorageStats(out ulong TotalBytes, out ulong UsedBytes);
        /// <summary>
        /// Returns an unsigned 64-bit total. MonthsAgo is unsigned, so negative offsets cannot be
        /// expressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        public virtual extern ulong GetBandwidthUsageForMonth([In] uint MonthsAgo);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        public virtual extern ulong GetStorageUsageForMonth([In] uint MonthsAgo);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        public virtual extern void ForceCancel();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string BuildStorageDeviceConfigurationFile([In, MarshalAs(UnmanagedType.BStr)] string TargetPath);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        public virtual extern void SaveSettings();
    }

    /// <summary>
    /// TL_Unknown is 0. TL_Day, TL_Week and TL_Month follow as 1, 2 and 3 in declaration order.
    /// </summary>
    [Guid("1595BD7C-B774-4775-B5BA-AEF43C647B69")]
    public enum TimeframeLimit
    {
        TL_Unknown,
        TL_Day,
        TL_Week,
        TL_Month
    }

    /// <summary>
    /// This uses the same 0x10c0 dual, dispatchable and non-extensible flags as IOBHMaster, so the
    /// vtable order below must match the native interface.
    /// </summary>
    [ComImport, Guid("65F976FE-AD05-4799-969C-C24BBA1EC66F"), TypeLibType((short) 0x10c0)]
    public interface IUser
    {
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
}
