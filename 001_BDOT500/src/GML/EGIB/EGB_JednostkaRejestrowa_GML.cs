/*
 * Serializes an EGB_JednostkaRejestrowa, which holds three optional links: JRG, JRL and
 * JRBudynkow. Unlike the EGB_OgolnyObiekt_GML wrappers, it keeps the model in its own public jr
 * field. Each link is written only when set, as decided by its ShouldSerialize method. Each getter
 * returns null for a missing link instead of wrapping null.
 */
using BDOT500.DataModel.EGIB;
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
    public class EGB_JednostkaRejestrowa_GML
    {
        [System.Xml.Serialization.XmlIgnore]
        public EGB_JednostkaRejestrowa jr;
        public EGB_JednostkaRejestrowa_GML() : this(new EGB_JednostkaRejestrowa()) { }

        public EGB_JednostkaRejestrowa_GML(EGB_JednostkaRejestrowa jednostka)
        {
            this.jr = jednostka;
        }

        /// <summary>
        /// The setter reads value.Link, so assigning null throws instead of clearing the link. JRL
        /// and JRBudynkow follow the same pattern.
        /// </summary>
        [System.Xml.Serialization.XmlElement("JRG", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML JRG
        {
            get {
                if (jr.JRG != null)
                    return new Link_GML(jr.JRG);
                return null;
            }
            set { jr.JRG = value.Link; }
        }
        public bool ShouldSerializeJRG()
        {
            return jr.JRG != null;
        }

        [System.Xml.Serialization.XmlElement("JRL", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML JRL
        {
            get {
                if (jr.JRL != null)
                    return new Link_GML(jr.JRL);
                return null;
            }
            set { jr.JRL = value.Link; }
        }
        public bool ShouldSerializeJRL()
        {
            return jr.JRL != null;
        }

        [System.Xml.Serialization.XmlElement("JRBudynkow", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Link_GML JRBudynkow
        {
            get {
                if (jr.JRBudynkow != null)
                    return new Link_GML(jr.JRBudynkow);
                return null;
            }
            set { jr.JRBudynkow = value.Link; }
        }
        public bool ShouldSerializeJRBudynkow()
        {
            return jr.JRBudynkow != null;
        }
    }
}
