/*
 * Serializes an EGB_KonturUzytkuGruntowego model as GML: geometry, land-use identifier, OFU code
 * and a location link. Each property forwards to the model reached through the base's Original.
 * The wrapper holds no state of its own, so a value set during deserialization is in the model at
 * once.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.GML.Geometry;
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
    public class EGB_KonturUzytkuGruntowego_GML : EGB_OgolnyObiekt_GML
    {
        public EGB_KonturUzytkuGruntowego_GML() : this(new EGB_KonturUzytkuGruntowego()) { }
        public EGB_KonturUzytkuGruntowego_GML(EGB_KonturUzytkuGruntowego oe) : base(oe)
        { }

        [System.Xml.Serialization.XmlIgnore]
        public EGB_KonturUzytkuGruntowego KonturUzytkuGruntowego
        {
            get { return this.Original as EGB_KonturUzytkuGruntowego; }
        }
        /// <summary>
        /// Each get wraps the model geometry in a new Geometry_Container_GML, and set keeps only
        /// the container's Original.
        /// </summary>
        [System.Xml.Serialization.XmlElement("geometria", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Geometry_Container_GML geometria
        {
            get
            {
                return new Geometry_Container_GML(KonturUzytkuGruntowego.geometria);
            }
            set
            {
                KonturUzytkuGruntowego.geometria = value.Original;
            }
        }
        [System.Xml.Serialization.XmlElement("idUzytku", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string idUzytku
        {
            get
            {
                return KonturUzytkuGruntowego.idUzytku;
            }
            set
            {
                KonturUzytkuGruntowego.idUzytku = value;
            }
        }
        /// <summary>
        /// OFU is written as a symbol from NaZnak and read back with EGB_OFUExtensions.ZZnaku, the
        /// same pairing EGB_Klasouzytek_GML uses.
        /// </summary>
        [System.Xml.Serialization.XmlElement("OFU", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string OFU
        {
            get
            {
                return KonturUzytkuGruntowego.ofu.NaZnak();
            }
            set
            {
                KonturUzytkuGruntowego.ofu = EGB_OFUExtensions.ZZnaku(value);
            }
        }
        /// <summary>
        /// The setter reads value.Link without a null check.
        /// </summary>
        [System.Xml.Serialization.XmlElement("lokalizacjaUzytku", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML lokalizacjaUzytku
        {
            get
            {
                return new Link_GML(KonturUzytkuGruntowego.lokalizacjaUzytku);
            }
            set
            {
                KonturUzytkuGruntowego.lokalizacjaUzytku = value.Link;
            }
        }
    }
}
