/*
 * Root FeatureCollection element in the GML 3.2 namespace for topographic data, built on
 * Features_GML with BDOT500 namespace declarations. Every constructor sets the same schema
 * location.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using BDOT500.DataModel;

namespace BDOT500.GML
{
    [XmlRoot("FeatureCollection", Namespace = "http://www.opengis.net/gml/3.2", IsNullable = false)]
    public class OT_Features_GML : Features_GML
    {
        /// <summary>
        /// The parameterless constructor used by XmlSerializer delegates with an empty id.
        /// </summary>
        public OT_Features_GML() : this("")
        {}

        public OT_Features_GML(string id) : base(new BDOT500Namespaces(), id) 
        {
            // xsi:schemaLocation holds pairs of namespace and schema file: GML 3.2 maps to the
            // public gml.xsd, and the topographic namespace maps to a local BDOT500.xsd.
            this.xsiSchemaLocation = "http://www.opengis.net/gml/3.2\r\n            http://schemas.opengis.net/gml/3.2.1/gml.xsd\r\n            bazaDanychObiektowTopograficznych500:1.0\r\n            BDOT500.xsd";
        }

        public OT_Features_GML(string id, List<FeatureBase> fs) : base(new BDOT500Namespaces(), id, fs)
        {
            this.xsiSchemaLocation = "http://www.opengis.net/gml/3.2\r\n            http://schemas.opengis.net/gml/3.2.1/gml.xsd\r\n            bazaDanychObiektowTopograficznych500:1.0\r\n            BDOT500.xsd";
        }
    }
}
