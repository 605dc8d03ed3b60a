using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// "ww" is a two-letter code. XmlSerializer compares the whole string, so "ww" and "w" stay
    /// separate values.
    /// </summary>
    public enum GES_TypSUEP
    {
        ///<summary>
        ///Najwyższego napięcia
        ///</summary>  
        [XmlEnum ("ww")]
        najwyzszegoNapiecia,

        ///<summary>
        ///Wysokiego napięcia
        ///</summary>  
        [XmlEnum ("w")]
        wysokiegoNapiecia,

        ///<summary>
        ///Średniego napięcia
        ///</summary>  
        [XmlEnum ("s")]
        sredniegoNapiecia,

        ///<summary>
        ///Niskiego napięcia
        ///</summary>  
        [XmlEnum ("n")]
        niskiegoNapiecia,
    }
}
