/*
 * Mirrors EGB_RodzajObiektuZwiazanegoZBudynkiem in order and Znak letters, so values 0 to 7 line
 * up; only the "o" member has a different name.
 */
namespace BDOT500.DataModel
{
    public enum OT_RodzajObiektuZwiazanegoZBudynkiem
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
        podporaZwiazanaZBudynkiem,
        [Znak("j")]
        wjazdDoPodziemia,
        [Znak("d")]
        podjazdDlaOsobNiepelnosprawnych,
    }
}
