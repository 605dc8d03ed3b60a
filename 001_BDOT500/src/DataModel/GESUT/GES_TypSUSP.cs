using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// XmlSerializer writes the letters "b", "n" and "i" in place of the member names.
    /// </summary>
    public enum GES_TypSUSP
    {
        ///<summary>
        ///Benzynowy
        ///</summary>  
        [XmlEnum ("b")]
        benzynowy,

        ///<summary>
        ///Naftowy
        ///</summary>  
        [XmlEnum ("n")]
        naftowy,

        ///<summary>
        ///Inny
        ///</summary>  
        [XmlEnum ("i")]
        inny,
    }
}
