/*
 * Single-member enum; through XmlEnum, XmlSerializer writes urzadzenieTechniczne as "u".
 */
using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    public enum GES_RodzajUrzadzSpecj
    {
        ///<summary>
        ///Urządzenie techniczne
        ///</summary>  
        [XmlEnum ("u")]
        urzadzenieTechniczne,

    }
}
