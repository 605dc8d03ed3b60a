/*
 * Root of an EGIB GML document, serialized as gml:FeatureCollection and passing an EGIB_Namespaces
 * prefix table to the base. Each constructor sets the same xsiSchemaLocation, pairing the GML 3.2
 * namespace with its published schema and the egb namespace with a local egb_schema.xsd; the
 * newlines are only whitespace between list items.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
    [XmlRoot("FeatureCollection",IsNullable = false, Namespace = EGIB_Namespaces.GML_NSPACE)]
    public class EGIB_Features_GML : Features_GML
    {
        public EGIB_Features_GML() : base(new EGIB_Namespaces(),string.Empty)
        {
            // Parameterless constructor for XmlSerializer; it passes an empty id.
            xsiSchemaLocation = "http://www.opengis.net/gml/3.2 " + Environment.NewLine +

   "http://schemas.opengis.net/gml/3.2.1/gml.xsd " +Environment.NewLine +
   "ewidencjaGruntowIBudynkow:1.0 egb_schema.xsd" ;
        }
        public EGIB_Features_GML(string id) : base(new EGIB_Namespaces(), id)
        {
            xsiSchemaLocation = "http://www.opengis.net/gml/3.2 " + Environment.NewLine +

   "http://schemas.opengis.net/gml/3.2.1/gml.xsd " + Environment.NewLine +
   "ewidencjaGruntowIBudynkow:1.0 egb_schema.xsd";
        }
        public EGIB_Features_GML(string id, List<FeatureBase> fs) : base(new EGIB_Namespaces(), id, fs)
        {
            xsiSchemaLocation = "http://www.opengis.net/gml/3.2 " + Environment.NewLine +

   "http://schemas.opengis.net/gml/3.2.1/gml.xsd " + Environment.NewLine +
   "ewidencjaGruntowIBudynkow:1.0 egb_schema.xsd";
        }
    }
}
