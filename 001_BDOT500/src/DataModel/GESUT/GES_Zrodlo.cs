/*
 * Data source kinds serialized as uppercase letters through XmlEnum; the numeric values 0 to 8
 * come from member order, independent of the letters.
 */
using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    public enum GES_Zrodlo
    {
        [XmlEnum ("O")]
        pomiarBezposredni,
        /// <summary>
        /// A, B and K have no counterpart in OT_Zrodlo, so the numeric values of shared members
        /// differ between the two enums.
        /// </summary>
        [XmlEnum ("A")]
        pomiarAparatura,
        [XmlEnum ("D")]
        Wektoryzacja,
        [XmlEnum ("F")]
        pomiarFotogrametryczny,
        [XmlEnum ("M")]
        pomiarBezposredniDoSzczegTeren,
        [XmlEnum ("B")]
        daneBranzowe,
        [XmlEnum ("K")]
        dokumentacjaZNarady,
        [XmlEnum ("I")]
        inne,
        [XmlEnum ("X")]
        nieokreslone
    }
}
