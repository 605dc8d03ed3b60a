using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// Gas pressure classes, serialized through XmlEnum as the letters "w", "p", "s" and "n".
    /// </summary>
    public enum GES_TypSUGP
    {
        ///<summary>
        ///Wysokiego ciśnienia
        ///</summary>  
        [XmlEnum ("w")]
        wysokiegoCisnienia,

        ///<summary>
        ///Podwyższonego średniego ciśnienia
        ///</summary>  
        [XmlEnum ("p")]
        podwyzszonegoSredniegoCisnienia,

        ///<summary>
        ///Średniego ciśnienia
        ///</summary>  
        [XmlEnum ("s")]
        sredniegoCisnienia,

        ///<summary>
        ///Niskiego ciśnienia
        ///</summary>  
        [XmlEnum ("n")]
        niskiegoCisnienia,
    }
}
