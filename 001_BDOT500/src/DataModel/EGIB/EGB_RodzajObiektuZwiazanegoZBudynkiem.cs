/*
 * Objects attached to a building, each with a one-letter Znak code;
 * OT_RodzajObiektuZwiazanegoZBudynkiem uses the same codes and order and differs only in naming
 * the "o" member podporaZwiazanaZBudynkiem.
 */
namespace BDOT500.DataModel.EGIB
{
    public enum EGB_RodzajObiektuZwiazanegoZBudynkiem
    {
        [Znak("t")]
        taras,
        [Znak("w")]
        werandaGanek,
        [Znak("i")]
        wiatrolap,
        [Znak("s")]
        schody,
        [Znak("r")]
        rampa,
        [Znak("o")]
        podpora,
        [Znak("j")]
        wjazdDoPodziemia,
        [Znak("d")]
        podjazdDlaOsobNiepelnosprawnych,
    }
}
