using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// The XmlEnum letters are the serialized values. They are not all initials, for example "w" is
    /// owalny, so the mapping must be kept as written.
    /// </summary>
    public enum GES_KsztaltUrzadz
    {
        ///<summary>
        ///Okrągły
        ///</summary>  
        [XmlEnum ("o")]
        okragly,
        ///<summary>
        ///Kwadratowy
        ///</summary>  
        [XmlEnum ("k")]
        kwadratowy,

        ///<summary>
        ///Prostokątny
        ///</summary>  
        [XmlEnum ("p")]
        prostokatny,

        ///<summary>
        ///Owalny
        ///</summary>  
        [XmlEnum ("w")]
        owalny,
        ///<summary>
        ///Nieokreślony
        ///</summary>  
        [XmlEnum ("n")]
        nieokreslony,   
    }
}
