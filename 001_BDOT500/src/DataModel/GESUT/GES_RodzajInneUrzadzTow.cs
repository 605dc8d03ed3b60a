using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    /// <summary>
    /// Each XmlEnum letter must be unique within this enum, or XmlSerializer cannot tell the values
    /// apart. The letters do not follow the names, for example "y" is slupTrakcyjny and "n" is
    /// podporaPrzewodow, so keep the mapping as written.
    /// </summary>
    public enum GES_RodzajInneUrzadzTow
    {
        ///<summary>
        ///Komora podziemna
        ///</summary>  
        [XmlEnum ("k")]
        komoraPodziemna,

        ///<summary>
        ///Właz do komory / kanału
        ///</summary>  
        [XmlEnum ("w")]
        wlazDoKomoryKanalu,

        ///<summary>
        ///Słup przewodów napowietrznych – elektroenergetyka
        ///</summary>  
        [XmlEnum ("p")]
        slupPrzewNapowietrznych,
         ///<summary>
         ///Słup trakcyjny
         ///</summary>         
        [XmlEnum ("y")]
        slupTrakcyjny,

        ///<summary>
        ///Podpora przewodów
        ///</summary>         
        [XmlEnum ("n")]
        podporaPrzewodow,

        ///<summary>
        ///Budowla podziemna
        ///</summary>    
        [XmlEnum ("b")]
        budowlaPodziemna,    
    }
}
