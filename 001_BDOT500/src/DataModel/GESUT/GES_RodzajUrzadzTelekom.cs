using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// "u" and "s" match the other device enums. "w" is a tower and "k" is a small post; an
    /// unlisted letter makes XmlSerializer throw.
    /// </summary>
    public enum GES_RodzajUrzadzTelekom
    {
        ///<summary>
        ///Urządzenie techniczne
        ///</summary>  
        [XmlEnum ("u")]
        urzadzenieTechniczne,

        ///<summary>
        ///Szafa telekomunikacyjna kontener
        ///</summary>  
        [XmlEnum ("s")]
        szafaTelekomunikacyjnaKontener,

        ///<summary>
        ///Wieża telekomunikacyjna
        ///</summary>  
        [XmlEnum ("w")]
        wiezaTelekomunikacyjna,

        ///<summary>
        ///Słupek telekomunikacyjny
        ///</summary>  
        [XmlEnum ("k")]
        slupekTelekomunikacyjny,
    }
}
