using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// XmlSerializer writes "o" or "l" in place of the member names.
    /// </summary>
    public enum GES_TypSUWP
    {
        ///<summary>
        ///Ogólny
        ///</summary>  
        [XmlEnum ("o")]
        ogolny,
        ///<summary>
        ///Lokalny
        ///</summary>  
        [XmlEnum ("l")]
        lokalny,   
    }
}
