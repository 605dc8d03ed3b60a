/*
 * Exposes an EGB_JednostkaRejestrowaBudynkow model object to XmlSerializer, reading and writing it
 * through jrb. grupaRejestrowa is turned into text and back by EGB_GrupaRejExtender, and the two
 * links are wrapped in Link_GML. No ShouldSerialize methods exist here, so all four elements are
 * written every time.
 */
using System.Xml.Serialization;
using BDOT500.DataModel.EGIB;
using BDOT500.GML;

namespace BDOT500.GML.EGIB
{ 
    public class EGB_JednostkaRejestrowaBudynkow_GML : EGB_OgolnyObiekt_GML
    {
        [XmlIgnore] public EGB_JednostkaRejestrowaBudynkow jrb { get { return Original as EGB_JednostkaRejestrowaBudynkow; } }
        public EGB_JednostkaRejestrowaBudynkow_GML() : this(new EGB_JednostkaRejestrowaBudynkow()) { }
        public EGB_JednostkaRejestrowaBudynkow_GML(EGB_JednostkaRejestrowaBudynkow lokal) : base(lokal) { }

        [XmlElement("idJednostkiRejestrowej", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string idJednostkiRejestrowej { get { return jrb.idJednostkiRejestrowej; } set { jrb.idJednostkiRejestrowej = value; } }

        [XmlElement("grupaRejestrowa", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string grupaRejestrowa { get { return EGB_GrupaRejExtender.ToString(jrb.grupaRejestrowa); } set { jrb.grupaRejestrowa = EGB_GrupaRejExtender.FromString(value); } }

        [XmlElement("JRGZwiazanaZJRB", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML JRGZwiazanaZJRB
        {
            // A fresh Link_GML is built around the model link on every read, even when that link
            // is null.
            get { return new Link_GML(jrb.JRGZwiazanaZJRB); }
            set { jrb.JRGZwiazanaZJRB = value.Link; }
        }

        [XmlElement("lokalizacjaJRB", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML lokalizacjaJRB
        {
            get { return new Link_GML(jrb.lokalizacjaJRB); }
            set { jrb.lokalizacjaJRB = value.Link; }
        }
    }
}
