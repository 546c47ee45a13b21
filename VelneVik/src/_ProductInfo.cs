/*
 * Selectors 1 to 5 for product details, with PI_None as zero.
 */
namespace VelneVik
{
    public enum _ProductInfo
    {
        PI_None = 0,
        PI_Full_Name = 1,
        PI_Short_Name = 2,
        PI_Version_Number = 3,
        PI_Purchase_Url = 4,
        PI_Sku = 5,
    }
}
