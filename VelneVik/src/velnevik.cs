/*
 * Binds managed code to several COM classes, each identified by the CLSID in its Guid attribute,
 * so constructing one of them with new asks COM to create the object and every member call crosses
 * into it. No member has a managed body: the runtime forwards each extern call to the COM object,
 * marshals strings as BSTRs and returns objects as COM interface pointers wrapped for .NET. None
 * of the members is marked PreserveSig, so a failing HRESULT from any call surfaces as a .NET
 * exception. PELTEFENMasterClass returns User and SyncGroup objects, takes caller-supplied
 * EventNotification objects for history lookups and raises ServiceShutdown. ImportDataClass
 * separately lists devices and starts imports keyed by a device id and a user id.
 */
namespace VelneVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ImportDataClass finds devices by position or by id and starts an import from a device id and
    /// user id pair. ImportState, Cancel and PopNextImportNotification take no import identifier,
    /// so they act on whatever state this one COM object holds. The DispId values give each
    /// member's dispatch number on the COM side and must match it.
    /// </summary>
    [ComImport, Guid("85169796-4964-4CB0-8DC1-78A4E7E1091F"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ImportDataClass : IImportData, ImportData
    {
        /// <summary>
        /// Signed int, like the Index of GetDeviceAtIndex, so count and index compare without a
        /// cast. The master class uses uint for its counts and indices instead.
        /// </summary>
        public virtual extern int DeviceCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Device GetDeviceAtIndex([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Device GetDeviceWithId([In, MarshalAs(UnmanagedType.BStr)] string Id);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void RescanDevices();
        /// <summary>
        /// Returns void, so the outcome of an import has to be read afterwards through ImportState
        /// or the notifications rather than from this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void ImportDataFromDevice([In, MarshalAs(UnmanagedType.BStr)] string DeviceId, [In, MarshalAs(UnmanagedType.BStr)] string UserId);
        public virtual extern ImportDataState ImportState { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void Cancel();
        /// <summary>
        /// Takes no index, unlike the device getters, so notifications are read one call at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DataImportNotification PopNextImportNotification();
    }

    /// <summary>
    /// ComSourceInterfaces names _IOBHMasterEvents as the outgoing event interface. Its string is a
    /// null-separated list ended by two nulls. Implementing _IOBHMasterEvents_Event is what exposes
    /// ServiceShutdown as a .NET event.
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
        /// <summary>
        /// A range is a start and end address given as strings. RemoveIPFilteredAddressRange takes
        /// the same FilterType, start and end triple.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void AddIPFilteredAddressRange([In, ComAliasName("VelneVik.IPFilterType")] IPFilterType FilterType, [In, MarshalAs(UnmanagedType.BStr)] string IPAddressStart, [In, MarshalAs(UnmanagedType.BStr)] string IPAddressEnd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void RemoveIPFilteredAddressRange([In, ComAliasName("VelneVik.IPFilterType")] IPFilterType FilterType, [In, MarshalAs(UnmanagedType.BStr)] string IPAddressStart, [In, MarshalAs(UnmanagedType.BStr)] string IPAddressEnd);
        /// <summary>
        /// Returns both ends of the range through out BSTR parameters instead of a return value. It
        /// takes FilterType alongside the index, matching the IPFilteredAddressRangeCount indexer,
        /// which is also keyed by FilterType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void GetIPFilteredAddressRangeAtIndex([In] uint Index, [In, ComAliasName("VelneVik.IPFilterType")] IPFilterType FilterType, [MarshalAs(UnmanagedType.BStr)] out string IPAddressStart, [MarshalAs(UnmanagedType.BStr)] out string IPAddressEnd);
        /// <summary>
        /// Index is a uint, matching UserCount, so a negative index cannot be passed without an
        /// explicit cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern User GetUserAtIndex([In] uint Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern User GetUserWithId([In, MarshalAs(UnmanagedType.BStr)] string UserId);
        /// <summary>
        /// Takes the User interface, so a UserClass created with new can be passed, since UserClass
        /// implements User.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern void AddUser([In, MarshalAs(UnmanagedType.Interface)] User User);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern void DeleteUser([In, MarshalAs(UnmanagedType.Interface)] User User);
        /// <summary>
        /// Returns a long handle. The same long is the first argument of GetNextHistoryEvent and
        /// CloseHistoryEventSearch, so callers keep it between those calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        public virtual extern long OpenHistoryEventSearch();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        public virtual extern void GetNextHistoryEvent(long Handle, [MarshalAs(UnmanagedType.Interface)] EventNotification Event);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        public virtual extern void CloseHistoryEventSearch(long Handle);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        public virtual extern void ClearAllHistoryEvents();
        /// <summary>
        /// DispId 20 is written in decimal. It equals 0x14, which fits the hex sequence between
        /// ClearAllHistoryEvents at 0x13 and NewHistoryEventAvailable at 21 (0x15).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        public virtual extern void ClearHistoryEventId([MarshalAs(UnmanagedType.BStr)] string EventId);
        /// <summary>
        /// Same caller-supplied object pattern as GetNextHistoryEvent, but keyed by event id and
        /// taking no search handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        public virtual extern void GetHistoryEventFromId([MarshalAs(UnmanagedType.BStr)] string Id, [MarshalAs(UnmanagedType.Interface)] EventNotification Event);
        /// <summary>
        /// C# has no named properties with parameters, so the get and put halves of this COM
        /// property appear as two methods. Both share DispId 0x17.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        public virtual extern bool get_EventNotificationEnabled([ComAliasName("VelneVik.EventNotificationId")] EventNotificationId EventType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        public virtual extern void set_EventNotificationEnabled([ComAliasName("VelneVik.EventNotificationId")] EventNotificationId EventType, [In] bool pVal);
        /// <summary>
        /// The folder path is the return value, and its byte counts come back through the two out
        /// ulong parameters.
        /// </summary>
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
        /// Returns void and passes both strings by ref, so they are marshaled in and back out as
        /// BSTRs. C# definite assignment makes callers initialize them before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)]
        public virtual extern void IsNewVersionAvailable([MarshalAs(UnmanagedType.BStr)] ref string Ver, [MarshalAs(UnmanagedType.BStr)] ref string Http);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SyncGroup GetSyncGroupWithId([MarshalAs(UnmanagedType.BStr)] string SyncGroupId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2e)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SyncGroup GetSyncGroupAtIndex(uint Index);
        /// <summary>
        /// Takes the SyncGroup interface, which SyncGroupClass implements, so a new SyncGroupClass
        /// can be passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2f)]
        public virtual extern void AddSyncGroup([MarshalAs(UnmanagedType.Interface)] SyncGroup SyncGroup);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30)]
        public virtual extern void DeleteSyncGroup([MarshalAs(UnmanagedType.Interface)] SyncGroup SyncGroup);
        /// <summary>
        /// Holds DispId 1, the lowest number in this class, with getter and setter sharing it as
        /// COM property get and put do.
        /// </summary>
        public virtual extern bool Diagnostics { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set; }
        /// <summary>
        /// IndexerName makes the COM-visible name IPFilteredAddressRangeCount, while C# callers
        /// write master[filterType]. It is read-only and sits at DispId 8, between Remove at 7 and
        /// GetIPFilteredAddressRangeAtIndex at 9.
        /// </summary>
        [IndexerName("IPFilteredAddressRangeCount")]
        public virtual extern uint this[IPFilterType FilterType] { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; }
        public virtual extern uint UserCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; }
        public virtual extern bool NewUserUpdateAvailable { [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] get; }
        public virtual extern bool NewHistoryEventAvailable { [MethodImpl(MethodImplOptions.InternalCall), DispId(21)] get; }
        /// <summary>
        /// DispId 24 is 0x18, so the storage members run 0x18 for this folder and 0x19 for
        /// GetStorageFolderWithLeastFreeSpace.
        /// </summary>
        public virtual extern string DefaultStorageFolder { [MethodImpl(MethodImplOptions.InternalCall), DispId(24)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(24)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        public virtual extern string Username { [MethodImpl(MethodImplOptions.InternalCall), DispId(26)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(26)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Setter only, so a password can be written but never read back through this class.
        /// </summary>
        public virtual extern string Password { [MethodImpl(MethodImplOptions.InternalCall), DispId(27)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// DispId 29 directly follows Authenticate at 0x1c, which is 28.
        /// </summary>
        public virtual extern bool IsAuthenticated { [MethodImpl(MethodImplOptions.InternalCall), DispId(29)] get; }
        public virtual extern uint SeatCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(33)] get; }
        public virtual extern string HostId { [MethodImpl(MethodImplOptions.InternalCall), DispId(36)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        public virtual extern string HostUrl { [MethodImpl(MethodImplOptions.InternalCall), DispId(37)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(37)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        public virtual extern string HostName { [MethodImpl(MethodImplOptions.InternalCall), DispId(38)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(38)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        public virtual extern bool Paused { [MethodImpl(MethodImplOptions.InternalCall), DispId(40)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(40)] [param: In] set; }
        public virtual extern bool Offline { [MethodImpl(MethodImplOptions.InternalCall), DispId(41)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(41)] [param: In] set; }
        /// <summary>
        /// DispId 49 is 0x31, the next number after DeleteSyncGroup at 0x30, which is 48.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(49)]
        public virtual extern bool AuthenticateNewSeats([In, MarshalAs(UnmanagedType.BStr)] string Id);
        /// <summary>
        /// Subscribing connects the handler to the COM object's connection point for
        /// _IOBHMasterEvents.
        /// </summary>
        public virtual extern event _IOBHMasterEvents_ServiceShutdownEventHandler ServiceShutdown;
    }

    /// <summary>
    /// UserClass implements both IUser and User, so instances satisfy the User parameters of
    /// AddUser and DeleteUser.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("EF952671-2097-4619-8BB7-AD13FCF0147B"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class UserClass : IUser, User
    {
        public virtual extern bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        public virtual extern string Id { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        public virtual extern string FriendlyName { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Read-only DateTime, converted by interop from the COM side's date value.
        /// </summary>
        public virtual extern System.DateTime CreationDate { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }
        public virtual extern string Description { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        public virtual extern UserType UserType { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In] set; }
        public virtual extern string SyncGroupId { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        public virtual extern string AccessId { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// StorageLimit can be set, while StorageAvailable and StorageUsed below are read-only and
        /// come only from the COM object.
        /// </summary>
        public virtual extern ulong StorageLimit { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In] set; }
        public virtual extern ulong StorageAvailable { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; }
        public virtual extern ulong StorageUsed { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; }
        public virtual extern ulong BandwidthLimit { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In] set; }
        public virtual extern ulong BandwidthAvailable { [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] get; }
        public virtual extern ulong BandwidthUsed { [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] get; }
        public virtual extern string StorageFolder { [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Read and written as a TimeframeLimit value alongside BandwidthLimit.
        /// </summary>
        public virtual extern TimeframeLimit BandwidthCycle { [MethodImpl(MethodImplOptions.InternalCall), DispId(16)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(16)] [param: In] set; }
        /// <summary>
        /// Setter only, so the value cannot be read back here. The master class instead exposes
        /// Paused with both get and set.
        /// </summary>
        public virtual extern bool ManuallyPaused { [MethodImpl(MethodImplOptions.InternalCall), DispId(17)] [param: In] set; }
        /// <summary>
        /// UserClass method DispIds start at 20 (0x14), after the properties' 1 to 17. They are
        /// independent of the PELTEFENMasterClass numbers, which happen to overlap.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        public virtual extern void GetPhysicalStorageStats(out ulong TotalBytes, out ulong UsedBytes);
        /// <summary>
        /// MonthsAgo is unsigned, so only zero or positive offsets can be passed without a cast.
        /// GetStorageUsageForMonth takes the same kind of argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        public virtual extern ulong GetBandwidthUsageForMonth([In] uint MonthsAgo);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        public virtual extern ulong GetStorageUsageForMonth([In] uint MonthsAgo);
        /// <summary>
        /// Same name as the master's ForceCancel but a separate member at DispId 0x17 on this
        /// object, not the master's 0x2a.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        public virtual extern void ForceCancel();
        /// <summary>
        /// Takes a target path as a BSTR and returns a BSTR produced by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string BuildStorageDeviceConfigurationFile([In, MarshalAs(UnmanagedType.BStr)] string TargetPath);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        public virtual extern void SaveSettings();
    }

    /// <summary>
    /// Implements only SyncGroup, with no separate I-prefixed interface as UserClass has.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("B414AB2E-2D1A-40F7-A721-8F1A1649AA0D"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SyncGroupClass : SyncGroup
    {
        /// <summary>
        /// Id has no setter, while FriendlyName and StorageFolder below can be both read and
        /// written.
        /// </summary>
        public virtual extern string Id { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        public virtual extern string FriendlyName { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        public virtual extern string StorageFolder { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// Every property here is read-only, so an instance's contents can only come from the COM side,
    /// such as the history calls that take it as a parameter.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("CE554008-1BD4-4E8C-9C56-79CC33665CFF"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EventNotificationClass : EventNotification
    {
        public virtual extern bool IsValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        public virtual extern string Id { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        public virtual extern EventNotificationType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        public virtual extern System.DateTime Date { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }
        public virtual extern EventNotificationId EventId { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; }
        /// <summary>
        /// Values are fetched by a uint position, with strings and integers read through separate
        /// methods, GetStringAtIndex and GetIntegerAtIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetStringAtIndex([In] uint Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern int GetIntegerAtIndex([In] uint Index);
    }
}
