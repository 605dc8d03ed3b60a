/*
 * Serializes an EGB_JednostkaRejestrowaGruntow model, forwarding the register unit identifier,
 * register group and location link to the model reached through the base's Original. The register
 * group is converted to and from text by EGB_GrupaRejExtender.
 */
using BDOT500.DataModel.EGIB;
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
    public class EGB_JednostkaRejestrowaGruntow_GML : EGB_OgolnyObiekt_GML
    {
        public EGB_JednostkaRejestrowaGruntow_GML(EGB_JednostkaRejestrowaGruntow jrg) : base(jrg) { }

        /// <summary>
        /// Gives XmlSerializer a fresh model so the setters have a target.
        /// </summary>
        public EGB_JednostkaRejestrowaGruntow_GML() : this(new EGB_JednostkaRejestrowaGruntow()) { }

        [System.Xml.Serialization.XmlIgnore]
        public EGB_JednostkaRejestrowaGruntow JRG
        {
            get { return this.Original as EGB_JednostkaRejestrowaGruntow; }
        }

        [System.Xml.Serialization.XmlElement("idJednostkiRejestrowej", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string idJednostkiRejestrowej
        {
            get { return JRG.idJednostkiRejestrowej; }
            set { JRG.idJednostkiRejestrowej = value; }
        }
        [System.Xml.Serialization.XmlElement("grupaRejestrowa", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string grupaRejestrowa
        {
            get { return EGB_GrupaRejExtender.ToString(JRG.grupaRejestrowa); }
            set { JRG.grupaRejestrowa = EGB_GrupaRejExtender.FromString(value); }
        }

        /// <summary>
        /// There is no null handling here. The getter wraps whatever the model holds, including
        /// null, and the setter reads value.Link, so assigning null throws.
        /// </summary>
        [System.Xml.Serialization.XmlElement("lokalizacjaJRG", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML lokalizacjaJRG
        {
            get { return new Link_GML(JRG.lokalizacjaJRG); }
            set { JRG.lokalizacjaJRG = value.Link; }
        }
    }
}
