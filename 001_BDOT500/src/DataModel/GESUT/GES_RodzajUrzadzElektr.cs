using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// The letters "u" and "s" match the device enums of the other networks, while the rest are
    /// specific to this one. "o" is latarnia and "a" is turbinaWiatrowa, so the letters are not
    /// initials and must be kept as written. An unknown letter makes XmlSerializer throw.
    /// </summary>
    public enum GES_RodzajUrzadzElektr
    {
        ///<summary>
        ///Urządzenie techniczne
        ///</summary>  
        [XmlEnum ("u")]
        urzadzenieTechniczne,

        ///<summary>
        ///Szafa elektroenergetyczna /kontener
        ///</summary>  
        [XmlEnum ("s")]
        szafaElektroenergetycznaKontener,

        ///<summary>
        ///Stacja transformatorowa
        ///</summary>  
        [XmlEnum ("t")]
        stacjaTransformatorowa,

        ///<summary>
        ///Latarnia
        ///</summary>  
        [XmlEnum ("o")]
        latarnia,

        ///<summary>
        ///Maszt oświetleniowy
        ///</summary>  
        [XmlEnum ("m")]
        masztOswietleniowy,

        ///<summary>
        ///Turbina wiatrowa
        ///</summary>  
        [XmlEnum ("a")]
        turbinaWiatrowa, 
        
        ///<summary>
        ///Stacja ładowania pojazdów elektrycznych
        ///</summary>  
        [XmlEnum ("l")]
        stacjaLadowaniaPojazdowElektr,
    }
}
