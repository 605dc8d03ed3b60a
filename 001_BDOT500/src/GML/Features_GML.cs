/*
 * Serializes a feature collection through XmlSerializer: the prefix set, the qualified gml:id and
 * xsi:schemaLocation become root attributes, and each added model feature is wrapped in a
 * Feature_GML and written as its own gml:featureMember. All constructors chain to the one that
 * stores prefixes and id.
 */
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using BDOT500.DataModel;

namespace BDOT500.GML
{
    /// <summary>
    /// The gml:FeatureCollection root: its gml:id, xsi:schemaLocation and prefixes, and one
    /// gml:featureMember per feature. Subclasses set the prefixes and the schema location of their
    /// kind of data.
    /// </summary>
    [XmlRoot("FeatureCollection", Namespace = GML_Document.NsGml, IsNullable = false)]
    public class Features_GML
    {
        [XmlNamespaceDeclarations]
        public XmlSerializerNamespaces xmlns;

        [XmlAttribute("id", Form = XmlSchemaForm.Qualified, Namespace = GML_Document.NsGml)]
        public string id;

        [XmlAttribute("schemaLocation", Namespace = XmlSchema.InstanceNamespace)]
        public string xsiSchemaLocation;

        [XmlElement("featureMember", Namespace = GML_Document.NsGml)]
        public List<Feature_GML> featureMembers = new List<Feature_GML>();

        /// <summary>
        /// XmlSerializer calls this parameterless constructor when reading, starting from an empty
        /// prefix set and id.
        /// </summary>
        public Features_GML() : this(new XmlSerializerNamespaces(), "") { }
        public Features_GML(string id) : this(new BDOT500Namespaces(), id) { }
        public Features_GML(XmlSerializerNamespaces ns, string id)
        {
            xmlns = ns;
            this.id = id;
        }
        public Features_GML(XmlSerializerNamespaces ns, string id, List<FeatureBase> fs) : this(ns, id)
        {
            // A null list throws here. Features are wrapped in list order, so members are written
            // in that order.
            fs.ForEach(Add);
        }

        public void Add(FeatureBase feature)
        {
            featureMembers.Add(new Feature_GML(feature));
        }
    }
}
