/*
 * IP filter modes: undefined (0), whitelist (1) or blacklist (2).
 */
namespace VelneVik
{
    public enum _IPFilterType
    {
        IPF_Undefined = 0,
        IPF_WhiteList = 1,
        IPF_BlackList = 2,
    }
}
