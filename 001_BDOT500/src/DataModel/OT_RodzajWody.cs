/*
 * Water-related object kinds: eleven members with distinct one-letter Znak codes and implicit
 * values 0 to 10, with innyObiekt, code "i", closing the list.
 */
namespace BDOT500.DataModel
{
    public enum OT_RodzajWody
    {
        [Znak("p")]
        wodaPlynaca,
        [Znak("s")]
        wodaStojaca,
        [Znak("w")]
        walPrzeciwpowodziowy,
        [Znak("m")]
        rowMelioracyjny,
        [Znak("j")]
        jaz,
        [Znak("l")]
        sluza,
        [Znak("g")]
        grobla,
        [Znak("z")]
        zapora,
        [Znak("t")]
        ostroga,
        [Znak("o")]
        pomostMolo,
        [Znak("i")]
        innyObiekt,
    }
}
