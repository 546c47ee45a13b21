/*
 * Timeframe units day, week and month as 1 to 3, with 0 as unknown.
 */
namespace VelneVik
{
    public enum _TimeframeLimit
    {
        TL_Unknown = 0,
        TL_Day = 1,
        TL_Week = 2,
        TL_Month = 3,
    }
}
