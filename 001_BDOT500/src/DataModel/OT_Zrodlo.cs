/*
 * Source kinds with uppercase Znak letters; GES_Zrodlo uses the same letters through XmlEnum, plus
 * A, B and K.
 */
namespace BDOT500.DataModel
{
    public enum OT_Zrodlo
    {
        [Znak("O")]
        pomiarBezposredni,
        [Znak("D")]
        Wektoryzacja,
        [Znak("F")]
        pomiarFotogrametryczny,
        [Znak("M")]
        pomiarBezposredniDoSzczegTeren,
        [Znak("I")]
        inne,
        [Znak("X")]
        nieokreslone
    }
}
