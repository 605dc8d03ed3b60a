using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// "u" and "w" match the shared device kinds. The other letters are specific to sewer devices
    /// and are not all initials, for example "e" is wylotKanalu and "n" is przepomopownia. Every
    /// letter must stay unique within this enum so XmlSerializer can map it back.
    /// </summary>
    public enum GES_RodzajUrzadzKanal
    {
        ///<summary>
        ///Urządzenie techniczne
        ///</summary>
        [XmlEnum ("u")]
        urzadzenieTechniczne,

        ///<summary>
        ///Zasuwa / zawór
        ///</summary>
        [XmlEnum ("w")]
        zasuwaZawor,

        ///<summary>
        ///Studnia kanalizacyjna
        ///</summary>
        [XmlEnum ("s")]
        studniaKanalizacyjna,

        ///<summary>
        ///Kratka ściekowa
        ///</summary>
        [XmlEnum ("k")]
        kratkaSciekowa,

        ///<summary>
        ///Odwodnienie liniowe
        ///</summary>
        [XmlEnum ("l")]
        odwodnienieLiniowe,

        ///<summary>
        ///Osadnik, szambo
        ///</summary>
        [XmlEnum ("m")]
        osadnikSzambo,

        ///<summary>
        ///Przydomowa oczyszczalnia ścieków
        ///</summary>
        [XmlEnum ("d")]
        przydomowaOczyszczalniaSciekow,

        ///<summary>
        ///Wylot kanału
        ///</summary>
        [XmlEnum ("e")]
        wylotKanalu,

        ///<summary>
        ///Przepompownia
        ///</summary>
        [XmlEnum ("n")]
        przepomopownia, 
    }
}
