/*
 * Holds one label so XmlSerializer writes it as a child element named Etykieta in the topographic
 * namespace.
 */
using System.Xml.Serialization;

namespace BDOT500.GML
{
    public class OT_EtykietaWrapper
    {
        public OT_EtykietaWrapper() { }
        public OT_EtykietaWrapper(OT_Etykieta_GML e) { this.Etykieta = e; }

        [XmlElement("Etykieta", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public OT_Etykieta_GML Etykieta { get; set; }
    }
}
