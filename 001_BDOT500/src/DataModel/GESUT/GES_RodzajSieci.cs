using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// The network kind is serialized as one letter through XmlEnum. "x" marks an unidentified
    /// network. The member names are used only in code, so renaming a member does not change the
    /// files, but changing a letter does.
    /// </summary>
    public enum GES_RodzajSieci
    {
        ///<summary>
        ///Sieć wodociągowa
        ///</summary>  
        [XmlEnum ("w")]
        siecWodaciagowa,

        ///<summary>
        ///Sieć kanalizacyjna
        ///</summary>  
        [XmlEnum ("k")]
        siecKanalizacyjna,

        ///<summary>
        ///Sieć elektroenergetyczna
        ///</summary>  
        [XmlEnum ("e")]
        siecElektroenergetyczna,

        ///<summary>
        ///Sieć gazowa
        ///</summary>  
        [XmlEnum ("g")]
        siecGazowa,

        ///<summary>
        ///Sieć ciepłownicza
        ///</summary>  
        [XmlEnum ("c")]
        siecCieplownicza,

        ///<summary>
        ///Sieć telekomunikacyjna
        ///</summary>  
        [XmlEnum ("t")]
        siecTelekomunikacyjna,

        ///<summary>
        ///Sieć specjalna
        ///</summary>  
        [XmlEnum ("s")]
        siecSpecjalna,

        ///<summary>
        ///Sieć niezidentyfikowana
        ///</summary>  
        [XmlEnum ("x")]
        siecNiezidentyfikowana,
    }
}
