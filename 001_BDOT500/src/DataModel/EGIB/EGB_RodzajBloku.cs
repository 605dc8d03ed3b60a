/*
 * Building block kinds with single-letter Znak codes; OT_RodzajBloku has the same members, codes
 * and order.
 */
namespace BDOT500.DataModel.EGIB
{
    public enum EGB_RodzajBloku
    {
        [Znak("n")]
        kondygnacjeNadziemne,
        [Znak("p")]
        kondygnacjePodziemne,
        [Znak("l")]
        lacznik,
        [Znak("a")]
        nawis,
        [Znak("z")]
        przejazdPrzezBudynek,
        [Znak("y")]
        inny,
    }
}
