/*
 * Existing or projected status, written by XmlSerializer as "i" or "p"; any other string makes
 * deserialization fail.
 */
using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    public enum GES_Status
    {
        ///<summary>
        ///Istniejący
        ///</summary>  
        [XmlEnum ("i")]
        istniejacy,

        ///<summary>
        ///Projektowany
        ///</summary>  
        [XmlEnum ("p")]
        projektowany,
    }
}
