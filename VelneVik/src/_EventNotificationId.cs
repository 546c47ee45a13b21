/*
 * Event identifiers with explicit codes 0 through 13, so each code stays the same even if the
 * members are reordered.
 */
namespace VelneVik
{
    public enum _EventNotificationId
    {
        ENID_Startup = 0,
        ENID_Shutdown = 1,
        ENID_RecoverStartup = 2,
        ENID_UserPaused = 3,
        ENID_UserResumed = 4,
        ENID_UserLogin = 5,
        ENID_UserLogout = 6,
        ENID_FileUploaded = 7,
        ENID_FileDownloaded = 8,
        ENID_ServicePaused = 9,
        ENID_ServiceOffline = 10,
        ENID_ServiceResumed = 11,
        ENID_IPAddressBlocked = 12,
        ENID_UserSeatExceeded = 13,
    }
}
