/*
 * Wraps one label so a list of wrappers serializes each label as an inner Etykieta element in the
 * GESUT namespace; the empty constructor lets XmlSerializer create it.
 */
using BDOT500.GML.Geometry;
using BDOT500.GML.GESUT;
using System.Xml;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
    public class GES_EtykietaWrapper
    {
        public GES_EtykietaWrapper()
        {
        }

        public GES_EtykietaWrapper(GES_Etykieta_GML e)
        {
            this.Etykieta = e;
        }

        [XmlElement("Etykieta", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public GES_Etykieta_GML Etykieta { get; set; }
    }
}
