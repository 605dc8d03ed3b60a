using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// XmlSerializer reads and writes the letters "l" and "o", not the member names.
    /// </summary>
    public enum GES_RodzUrzadzTowLiniowe
    {
        ///<summary>
        ///Kanał technologiczny
        ///</summary>
        [XmlEnum ("l")]
        kanalTechnologiczny,

        ///<summary>
        ///Obudowa ochronna
        ///</summary>  
        [XmlEnum ("o")]
        obudowaOchronna,      
    }
}
