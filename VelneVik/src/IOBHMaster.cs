/*
 * Declares the managed view of a COM interface and the enums passed through it, so calls reach an
 * existing COM object rather than managed code. Each DispId fixes a member's dispatch number, and
 * each MarshalAs sets how a value crosses: strings as BSTRs, and User, SyncGroup and
 * EventNotification as interface pointers. No member uses PreserveSig, so a failing HRESULT from
 * the COM side surfaces as a .NET exception rather than a return code.
 */
namespace VelneVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes the runtime treat the interface as that COM IID, so changing
    /// the Guid breaks the binding to the COM object.
    /// </summary>
    [ComImport]
    [Guid("82BF0BA9-1653-4C60-8F02-4D13630E3167")]
    public interface IOBHMaster
    {
        [DispId(1)]
        bool Diagnostics { get; set; }

        [DispId(2)]
        void CopyDiagnosticLogs([MarshalAs(UnmanagedType.BStr)] string CopyToPath);

        [DispId(3)]
        void SyncStartup();

        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetProductInfo([In] ProductInfo ProdInfo);

        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ValidateIPAddressFormat([MarshalAs(UnmanagedType.BStr), In] string IPAddressInput);

        [DispId(6)]
        void AddIPFilteredAddressRange([In] IPFilterType FilterType, [MarshalAs(UnmanagedType.BStr), In] string IPAddressStart, [MarshalAs(UnmanagedType.BStr), In] string IPAddressEnd);

        [DispId(7)]
        void RemoveIPFilteredAddressRange([In] IPFilterType FilterType, [MarshalAs(UnmanagedType.BStr), In] string IPAddressStart, [MarshalAs(UnmanagedType.BStr), In] string IPAddressEnd);

        /// <summary>
        /// IndexerName publishes this C# indexer, keyed by filter type, under the name
        /// IPFilteredAddressRangeCount instead of the default Item.
        /// </summary>
        [IndexerName("IPFilteredAddressRangeCount"), DispId(8)]
        uint this[IPFilterType FilterType] { get; }

        /// <summary>
        /// Both ends of the range come back through out BSTR parameters rather than a return value,
        /// so one call yields the two addresses.
        /// </summary>
        [DispId(9)]
        void GetIPFilteredAddressRangeAtIndex([In] uint Index, [In] IPFilterType FilterType, [MarshalAs(UnmanagedType.BStr), Out] out string IPAddressStart, [MarshalAs(UnmanagedType.BStr), Out] out string IPAddressEnd);

        uint UserCount { [DispId(10)] get; }

        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        User GetUserAtIndex([In] uint Index);

        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        User GetUserWithId([MarshalAs(UnmanagedType.BStr), In] string UserId);

        [DispId(13)]
        void AddUser([MarshalAs(UnmanagedType.Interface), In] User User);

        [DispId(14)]
        void DeleteUser([MarshalAs(UnmanagedType.Interface), In] User User);

        bool NewUserUpdateAvailable { [DispId(15)] get; }

        /// <summary>
        /// The long handle returned here is the only link between this call and the
        /// GetNextHistoryEvent and CloseHistoryEventSearch calls that take it back.
        /// </summary>
        [DispId(16)]
        long OpenHistoryEventSearch();

        /// <summary>
        /// The event is an interface pointer supplied by the caller, not a return value, so the
        /// caller provides the EventNotification object for each call.
        /// </summary>
        [DispId(17)]
        void GetNextHistoryEvent(long Handle, [MarshalAs(UnmanagedType.Interface)] EventNotification Event);

        [DispId(18)]
        void CloseHistoryEventSearch(long Handle);

        [DispId(19)]
        void ClearAllHistoryEvents();

        [DispId(20)]
        void ClearHistoryEventId([MarshalAs(UnmanagedType.BStr), In] string EventId);

        bool NewHistoryEventAvailable { [DispId(21)] get; }

		/// <summary>
		/// C# cannot declare a property that has both a name and an argument, so this COM
		/// parameterized property appears as a getter and a setter method sharing DispId 23, each
		/// keyed by an EventNotificationId.
		/// </summary>
		[DispId(23)]
		bool get_EventNotificationEnabled(EventNotificationId EventType);

		[DispId(23)]
		void set_EventNotificationEnabled(EventNotificationId EventType, [In] bool pVal);

        [DispId(24)]
        string DefaultStorageFolder { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(26)]
        string Username { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] set; }

        /// <summary>
        /// Password has only a setter, so managed code can write it but never read it back through
        /// this interface.
        /// </summary>
        [DispId(27)]
        string Password { [param: MarshalAs(UnmanagedType.BStr), In] set; }

        /// <summary>
        /// Authenticate takes no arguments; within this interface the only credential inputs are
        /// the Username and Password properties.
        /// </summary>
        [DispId(28)]
        void Authenticate();

        bool IsAuthenticated { [DispId(29)] get; }

        uint SeatCount { [DispId(33)] get; }

        [DispId(36)]
        string HostId { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(37)]
        string HostUrl { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(38)]
        string HostName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(39)]
        void FlushSettings();

        bool Paused { [DispId(40)] get; [DispId(40)] [param: In] set; }

        bool Offline { [DispId(41)] get; [DispId(41)] [param: In] set; }

        [DispId(42)]
        void ForceCancel();

        /// <summary>
        /// Both strings are ref BSTRs, marshaled to the COM side and back, so values written there
        /// reach the caller's variables; the method itself returns nothing.
        /// </summary>
        [DispId(43)]
        void IsNewVersionAvailable([MarshalAs(UnmanagedType.BStr)] ref string Ver, [MarshalAs(UnmanagedType.BStr)] ref string Http);

        [DispId(45)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SyncGroup GetSyncGroupWithId([MarshalAs(UnmanagedType.BStr)] string SyncGroupId);

        [DispId(46)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SyncGroup GetSyncGroupAtIndex([In] uint Index);

        [DispId(47)]
        void AddSyncGroup([MarshalAs(UnmanagedType.Interface), In] SyncGroup SyncGroup);

        [DispId(48)]
        void DeleteSyncGroup([MarshalAs(UnmanagedType.Interface), In] SyncGroup SyncGroup);

        [DispId(49)]
        bool AuthenticateNewSeats([MarshalAs(UnmanagedType.BStr), In] string Id);
    }

    /// <summary>
    /// Members take implicit values counting up from zero, so ENID_Startup is 0 and
    /// ENID_UserSeatExceeded is 13. The COM side sees only these numbers, so reordering or
    /// inserting members shifts the values across the boundary.
    /// </summary>
    [Guid("EA7A37CB-D588-4EE5-BF1D-9C683CAAC305")]
    public enum EventNotificationId
    {
        ENID_Startup,
        ENID_Shutdown,
        ENID_RecoverStartup,
        ENID_UserPaused,
        ENID_UserResumed,
        ENID_UserLogin,
        ENID_UserLogout,
        ENID_FileUploaded,
        ENID_FileDownloaded,
        ENID_ServicePaused,
        ENID_ServiceOffline,
        ENID_ServiceResumed,
        ENID_IPAddressBlocked,
        ENID_UserSeatExceeded
    }

    [Guid("59005AF1-4C18-4CFE-9140-904B0704E04F")]
    public enum EventNotificationType
    {
        ENT_None,
        ENT_Information,
        ENT_Warning,
        ENT_Pass,
        ENT_Failure
    }

    [Guid("3DF245B6-314C-474A-B45C-43C04A34EAAB")]
    public enum DataImportNotificationType
    {
        DIT_None,
        DIT_Verify_Encryption_Complete,
        DIT_Verify_Encryption_Failed,
        DIT_Imported_File,
        DIT_Import_Failed,
        DIT_Imported_Final_count,
        DIT_User_Cancelled
    }

    [Guid("107FE840-1515-47B7-9FF3-5742367C9DF0")]
    public enum IPFilterType
    {
        /// <summary>
        /// IPF_Undefined is 0, IPF_WhiteList is 1 and IPF_BlackList is 2. These are the numbers
        /// passed as FilterType to the range methods and the count indexer.
        /// </summary>
        IPF_Undefined,
        IPF_WhiteList,
        IPF_BlackList
    }

    [Guid("A7442E1F-453A-4993-B5FB-BEF4A6BA2CED")]
    public enum ImportDataState
    {
        ID_None,
        ID_Idle,
        ID_Running
    }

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

    [Guid("1595BD7C-B774-4775-B5BA-AEF43C647B69")]
    public enum TimeframeLimit
    {
        TL_Unknown,
        TL_Day,
        TL_Week,
        TL_Month
    }
}
