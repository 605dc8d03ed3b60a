/*
 * Kinds of OT_Ogrodzenia, each tagged with the marker read by NaZnak.
 */
namespace BDOT500.DataModel
{
    public enum OT_RodzajOgrodzenia
    {
        [Znak("o")]
        ogrodzenieTrwale,
        [Znak("b")]
        brama,
        [Znak("f")]
        furtka,
    }
}
