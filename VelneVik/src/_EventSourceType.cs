/*
 * Separates system from user event sources, with EST_None (0) as the default.
 */
namespace VelneVik
{
    public enum _EventSourceType
    {
        EST_None = 0,
        EST_System = 1,
        EST_User = 2,
    }
}
