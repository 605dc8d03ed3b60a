/*
 * Block kinds matching EGB_RodzajBloku member for member, with the same Znak letters in the same
 * order.
 */
namespace BDOT500.DataModel
{
    public enum OT_RodzajBloku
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
