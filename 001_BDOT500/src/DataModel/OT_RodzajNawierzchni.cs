/*
 * Surface kinds with two-letter Znak codes, except inny, whose code is the single letter "i".
 */
namespace BDOT500.DataModel
{
    public enum OT_RodzajNawierzchni
    {
        [Znak("mb")]
        masaBitumiczna,
        [Znak("kb")]
        kostkaBrukowa,
        [Znak("pb")]
        płytyBetonowe,
        [Znak("bt")]
        beton,
        [Znak("zw")]
        zwirTluczen,
        [Znak("gr")]
        gruntNaturalny,
        [Znak("i")]
        inny,
    }
}
