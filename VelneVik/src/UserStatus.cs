/*
 * Six user states, US_idle at 0 and the rest implicitly 1 to 5, tagged with a fixed COM GUID.
 */
namespace VelneVik
{
    [System.Runtime.InteropServices.GuidAttribute("28B232BE-54BE-4CEA-9CD3-904E43B1DA73")]
    public enum UserStatus
    {
        US_idle = 0,
        US_Querying,
        US_Uploading,
        US_Downloading,
        US_Cleaning_Up,
        US_Relocating_Data,
    }
}
