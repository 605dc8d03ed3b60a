using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// XmlSerializer reads and writes the letters "u" and "w"; these match the same kinds in the
    /// other device enums.
    /// </summary>
    public enum GES_RodzajUrzadzCiepl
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
    }
}
