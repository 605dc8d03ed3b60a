/*
 * Serializes a feature's idIIP identifier. The base holds it, and each subclass names the inner
 * element for its schema, topographic or GESUT. The parameterless constructors pre-create the
 * matching identifier type so deserialization has one to fill.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.GML.GESUT;
using System.Xml.Serialization;
namespace BDOT500.GML
{
    public class idIIP_GML
    {
        public idIIP_GML() { }
        public idIIP_GML(idIIP original) { Original = original; }
        [XmlIgnore]
        public idIIP Original { get; set; }
    }
    public class OT_idIIP_GML : idIIP_GML
    {
        public OT_idIIP_GML() : base(new idIIP(new OT_IdentyfikatorIIP())) { }
        public OT_idIIP_GML(idIIP id) : base(id) { }
        [XmlElement("OT_IdentyfikatorIIP", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        public OT_IdentyfikatorIIP_GML id { get { return new OT_IdentyfikatorIIP_GML(Original.id as OT_IdentyfikatorIIP); } set { Original.id = value.Original; } }
    }
    public class GES_idIIP_GML : idIIP_GML
    {
        public GES_idIIP_GML() : base(new idIIP(new GES_IdentyfikatorIIP())) { }
        public GES_idIIP_GML(idIIP id) : base(id) { }
        [XmlElement("GES_IdentyfikatorIIP", Namespace = "geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        public GES_IdentyfikatorIIP_GML id { get { return new GES_IdentyfikatorIIP_GML(Original.id as GES_IdentyfikatorIIP); } set { Original.id = value.Original; } }
    }
}
