/*
 * Stabilization types, each with an EnumText attribute holding a readable Polish label with spaces
 * and diacritics, which member names cannot contain; values run from 0 to 6 in declaration order.
 */
namespace BDOT500.DataModel.OG
{
    public enum TypStabilizacji
    {
        [EnumText("Naziemny")]
        Naziemny,
        [EnumText("Naziemny z częścią podziemną")]
        NaziemnyZCzesciaPodziemna,
        [EnumText("Podziemny")]
        Podziemny,
        [EnumText("Ścienny")]
        Scienny,
        [EnumText("Na budowli")]
        NaBudowli,
        [EnumText("Element budowli")]
        ElementBudowli,
        [EnumText("Znak specjalny")]
        ZnakSpecjalny,
    }
}
