/*
 * Structure kinds, each with a distinct single-letter Znak code; implicit values 0 to 15 follow
 * declaration order.
 */
namespace BDOT500.DataModel
{
    public enum OT_RodzajBudowli
    {
        [Znak("k")]
        chlodniaKominowa,
        [Znak("o")]
        kominPrzemyslowy,
        [Znak("c")]
        wiezaCisnien,
        [Znak("z")]
        wiezaPrzeciwpozarowa,
        [Znak("s")]
        wiezaSzybuKopalnianego,
        [Znak("w")]
        wiezaWidokowa,
        [Znak("b")]
        zbiornikSilos,
        [Znak("a")]
        wiata,
        [Znak("m")]
        smietnik,
        [Znak("f")]
        figuraKrzyz,
        [Znak("t")]
        fontanna,
        [Znak("p")]
        pomnik,
        [Znak("r")]
        ruinaZabytkowa,
        [Znak("n")]
        scianaOporowa,
        [Znak("d")]
        podpora,
        /// <summary>
        /// innaBudowla is the catch-all, with code "i" and the last value 15, so a member inserted
        /// before it changes its number.
        /// </summary>
        [Znak("i")]
        innaBudowla
    }
    
}
