/*
 * Two user kinds, UT_Archive as 0 and UT_Sync implicitly as 1.
 */
namespace VelneVik
{
    [System.Runtime.InteropServices.GuidAttribute("CB42D91F-7B7C-4AEB-A09F-A75414042E05")]
    public enum UserType
    {
        UT_Archive = 0,
        UT_Sync,
    }
}
