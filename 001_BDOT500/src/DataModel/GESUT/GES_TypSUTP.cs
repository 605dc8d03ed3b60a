using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// XmlSerializer writes "s" or "i" in place of the member names.
    /// </summary>
    public enum GES_TypSUTP
    {
        ///<summary>
        ///Światłowód
        ///</summary>  
        [XmlEnum ("s")]
        swiatlowod,

        ///<summary>
        ///Inny
        ///</summary>  
        [XmlEnum ("i")]
        inny,
    }
}
