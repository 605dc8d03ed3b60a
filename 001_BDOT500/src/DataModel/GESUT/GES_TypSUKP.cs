using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// Sewer types, serialized through XmlEnum as one letter each: "o", "d", "s", "p" and "l".
    /// </summary>
    public enum GES_TypSUKP
    {
        ///<summary>
        ///Ogólnospławny
        ///</summary>  
        [XmlEnum ("o")]
        ogolnosplawny,

        ///<summary>
        ///Deszczowy
        ///</summary>  
        [XmlEnum ("d")]
        deszczowy,

        ///<summary>
        ///Sanitarny
        ///</summary>  
        [XmlEnum ("s")]
        sanitarny,

        ///<summary>
        ///Przemysłowy
        ///</summary>  
        [XmlEnum ("p")]
        przemyslowy,

        ///<summary>
        ///Lokalny
        ///</summary>  
        [XmlEnum ("l")]
        lokalny,
    }
}
