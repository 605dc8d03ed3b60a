using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// "u" and "w" match the other device enums. "r" is hydrofonia and "d" is zdrojUliczny, so the
    /// letters are not initials. Every letter must stay unique within this enum.
    /// </summary>
    public enum GES_RodzajUrzadzWod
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
        ///Hydrofornia
        ///</summary>  
        [XmlEnum ("r")]
        hydrofonia,

        ///<summary>
        ///Hydrant
        ///</summary>  
        [XmlEnum ("h")]
        hydrant,

        ///<summary>
        ///Zdrój uliczny
        ///</summary>  
        [XmlEnum ("d")]
        zdrojUliczny,

        ///<summary>
        ///Studnia zwykła
        ///</summary>  
        [XmlEnum ("s")]
        studniaZwykla,

        ///<summary>
        ///Studnia głębinowa
        ///</summary>  
        [XmlEnum ("g")]
        studniaGlebinowa, 
    }
}
