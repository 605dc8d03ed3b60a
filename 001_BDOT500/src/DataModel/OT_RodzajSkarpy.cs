/*
 * Two members with Znak codes "u" and "k"; values are 0 and 1 by order.
 */
namespace BDOT500.DataModel
{
    public enum OT_RodzajSkarpy
    {
        [Znak("u")]
        skarpaUmocniona,
        [Znak("k")]
        skarpaNieumocniona,
    }
}
