/*
 * Exposes an EGB_JednostkaRejestrowaLokali model object to XmlSerializer as elements in the
 * ewidencjaGruntowIBudynkow:1.0 namespace, reading and writing it through jrl. The group code
 * passes through EGB_GrupaRejExtender in both directions, and the three links are wrapped in a new
 * Link_GML on each read. With no ShouldSerialize methods, all seven elements are written every
 * time.
 */
using System.Xml.Serialization;
using BDOT500.DataModel.EGIB;
using BDOT500.GML;

namespace BDOT500.GML.EGIB
{ 
    public class EGB_JednostkaRejestrowaLokali_GML : EGB_OgolnyObiekt_GML
    {
        [XmlIgnore] public EGB_JednostkaRejestrowaLokali jrl { get { return Original as EGB_JednostkaRejestrowaLokali; } }
        public EGB_JednostkaRejestrowaLokali_GML() : this(new EGB_JednostkaRejestrowaLokali()) { }
        public EGB_JednostkaRejestrowaLokali_GML(EGB_JednostkaRejestrowaLokali jrl) : base(jrl) { }

        [XmlElement("idJednostkiRejestrowej", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string idJednostkiRejestrowej { get { return jrl.idJednostkiRejestrowej; } set { jrl.idJednostkiRejestrowej = value; } }

        /// <summary>
        /// The share is held as two ints, this one and mianownikUdzialuWNieruchomWspolnej below,
        /// copied unchanged in both directions.
        /// </summary>
        [XmlElement("licznikUdzialuWNieruchomWspolnej", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public int licznikUdzialuWNieruchomWspolnej { get { return jrl.licznikUdzialuWNieruchomWspolnej; } set { jrl.licznikUdzialuWNieruchomWspolnej = value; } }

        [XmlElement("mianownikUdzialuWNieruchomWspolnej", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public int mianownikUdzialuWNieruchomWspolnej { get { return jrl.mianownikUdzialuWNieruchomWspolnej; } set { jrl.mianownikUdzialuWNieruchomWspolnej = value; } }

        [XmlElement("grupaRejestrowa", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string grupaRejestrowa { get { return EGB_GrupaRejExtender.ToString(jrl.grupaRejestrowa); } set { jrl.grupaRejestrowa = EGB_GrupaRejExtender.FromString(value); } }

        [XmlElement("JRGZwiazanaZJRL", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML JRGZwiazanaZJRL
        {
            get { return new Link_GML(jrl.JRGZwiazanaZJRL); }
            set { jrl.JRGZwiazanaZJRL = value.Link; }
        }

        [XmlElement("nieruchomoscWspolnaDlaLokalu", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML nieruchomoscWspolnaDlaLokalu
        {
            get { return new Link_GML(jrl.nieruchomoscWspolnaDlaLokalu); }
            set { jrl.nieruchomoscWspolnaDlaLokalu = value.Link; }
        }

        /// <summary>
        /// The property is named lokalizacjaJRG, but the attribute sets the element name
        /// lokalizacjaJRL and the value goes to the model's lokalizacjaJRL; renaming the property
        /// does not change the XML.
        /// </summary>
        [XmlElement("lokalizacjaJRL", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML lokalizacjaJRG
        {
            get { return new Link_GML(jrl.lokalizacjaJRL); }
            set { jrl.lokalizacjaJRL = value.Link; }
        }
    }
}
