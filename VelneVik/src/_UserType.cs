/*
 * Mirrors UserType, UT_Archive 0 and UT_Sync 1, but without a GUID attribute.
 */
namespace VelneVik
{
    public enum _UserType
    {
        UT_Archive = 0,
        UT_Sync,
    }
}
