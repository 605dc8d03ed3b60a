using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// The heating-network type is serialized through XmlEnum as "w" or "n".
    /// </summary>
    public enum GES_TypSUCP
    {
        ///<summary>
        ///Wysokiego parametru
        ///</summary>  
        [XmlEnum ("w")]
        wysokiegoParametruCiepla,

        ///<summary>
        ///Niskiego parametru
        ///</summary>  
        [XmlEnum ("n")]
        niskiegoParametruCiepla,
    }
}
