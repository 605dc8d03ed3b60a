using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// XmlSerializer writes and reads the XmlEnum letter instead of the member name.
    /// </summary>
    public enum GES_Eksploatacja
    {
        ///<summary>
        ///Eksploatowany i używany
        ///</summary>  
        [XmlEnum ("c")]
        czynny,
        ///<summary>
        ///Zlikwidowany, nieczynny
        ///</summary>  
        [XmlEnum ("n")]
        nieczynny,   
    }
}
