/*
 * Same names and values as UserStatus, 0 to 5, but without a GUID.
 */
namespace VelneVik
{
    public enum _UserStatus
    {
        US_idle = 0,
        US_Querying,
        US_Uploading,
        US_Downloading,
        US_Cleaning_Up,
        US_Relocating_Data,
    }
}
