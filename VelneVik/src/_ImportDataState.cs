/*
 * Import states None, Idle and Running, implicitly numbered 0 to 2.
 */
namespace VelneVik
{
    public enum _ImportDataState
    {
        ID_None = 0,
        ID_Idle,
        ID_Running,
    }
}
