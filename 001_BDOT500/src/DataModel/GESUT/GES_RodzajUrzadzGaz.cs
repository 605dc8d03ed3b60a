using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// "u", "w" and "s" mean the same kinds as in the other device enums. "n" is stacjaGazowa and
    /// "v" is zbiornikGazu, so keep the letters exactly as written.
    /// </summary>
    public enum GES_RodzajUrzadzGaz
    {
        ///<summary>
        ///Urządzenie techniczne
        ///</summary>  
        [XmlEnum ("u")]
        urzadzenieTechniczne,

        ///<summary>
        ///Zasuwa / zawór
        ///</summary>  
        [XmlEnum ("w")]
        zasuwaZawor,

        ///<summary>
        ///Szafa gazowa/kontener
        ///</summary>  
        [XmlEnum ("s")]
        szafaGazowaKontener,

        ///<summary>
        ///Stacja gazowa
        ///</summary>  
        [XmlEnum ("n")]
        stacjaGazowa,

        ///<summary>
        ///Zbiornik gazu
        ///</summary>  
        [XmlEnum ("v")]
        zbiornikGazu,
    }
}
