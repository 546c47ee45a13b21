/*
 * Event notification kinds coded 0 to 4, with ENT_None as the zero default.
 */
namespace VelneVik
{
    public enum _EventNotificationType
    {
        ENT_None = 0,
        ENT_Information = 1,
        ENT_Warning = 2,
        ENT_Pass = 3,
        ENT_Failure = 4,
    }
}
