using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// XmlSerializer uses the letter in XmlEnum; a letter that is not listed makes deserialization
    /// throw.
    /// </summary>
    public enum GES_Funkcja
    {
        ///<summary>
        ///Sieć główna, przesyłowa
        ///</summary>  
        [XmlEnum ("g")]
        glowny,

        ///<summary>
        ///Sieć rozprowadzająca, przyłącza
        ///</summary>  
        [XmlEnum ("p")]
        przylacze,   
    }
}
