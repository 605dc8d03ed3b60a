/*
 * Holds one EGB_Etykieta_GML so that it is serialized inside an Etykieta element.
 */
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
    public class EGB_EtykietaWrapper
    {
        public EGB_EtykietaWrapper() { }
        public EGB_EtykietaWrapper(EGB_Etykieta_GML e) { Etykieta = e; }

        [XmlElement("Etykieta", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public EGB_Etykieta_GML Etykieta { get; set; }
    }
}
