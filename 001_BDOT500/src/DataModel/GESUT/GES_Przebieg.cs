using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// The letters are not initials: "z" is naziemny and "n" is nadziemny. Changing them breaks
    /// files that have already been written.
    /// </summary>
    public enum GES_Przebieg
    {
        ///<summary>
        ///Podziemny
        ///</summary>  
        [XmlEnum ("p")]
        podziemny,

        ///<summary>
        ///Naziemny
        ///</summary>  
        [XmlEnum ("z")]
        naziemny,
        ///<summary>
        ///Nadziemny
        ///</summary>  
        [XmlEnum ("n")]
        nadziemny,   
    }
}
