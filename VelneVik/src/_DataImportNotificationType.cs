/*
 * Explicit codes 0 to 6 for data-import notifications, with DIT_None as the zero default.
 */
namespace VelneVik
{
    public enum _DataImportNotificationType
    {
        DIT_None = 0,
        DIT_Verify_Encryption_Complete = 1,
        DIT_Verify_Encryption_Failed = 2,
        DIT_Imported_File = 3,
        DIT_Import_Failed = 4,
        DIT_Imported_Final_count = 5,
        DIT_User_Cancelled = 6,
    }
}
