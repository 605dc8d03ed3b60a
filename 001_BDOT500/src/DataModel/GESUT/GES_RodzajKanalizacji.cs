/*
 * Sewer kinds whose XmlEnum attributes make XmlSerializer write and read the letters g and t
 * instead of the member names.
 */
using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    public enum GES_RodzajKanalizacji
    {
        ///<summary>
        ///Grawitacyjna
        ///</summary>  
        [XmlEnum ("g")]
        grawitacyjna,

        ///<summary>
        ///Tłoczna
        ///</summary>  
        [XmlEnum ("t")]
        tloczna,      
    }
}
