/*
 * Shapes the gml PolygonPatch structure: a patch has one exterior ring and any number of interior
 * rings, and Patches_GML lists the patches under a patches element. GetExteriorRing turns the read
 * exterior into a NetTopologySuite LinearRing.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BDOT500.GML.Geometry
{
    [System.Xml.Serialization.XmlType("PolygonPatch", Namespace = "http://www.opengis.net/gml/3.2")]
    public class PolygonPatch_GML
    {
        /// <summary>
        /// Starts empty, so a patch with no interior elements has an empty list rather than null;
        /// each item is written as a separate interior element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("interior", Namespace = "http://www.opengis.net/gml/3.2")]
        public List<Interior_GML> interior { get; set; } = new List<Interior_GML>();



        public PolygonPatch_GML()
        {
        }

        /// <cardinality>1.1</cardinality>
        [System.Xml.Serialization.XmlElementAttribute("exterior", Namespace = "http://www.opengis.net/gml/3.2")]
        public Exterior_GML exterior { get; set; }

        /// <summary>
        /// Null if the exterior or its ring is missing, or the ring is not closed, instead of throwing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public NetTopologySuite.Geometries.LinearRing GetExteriorRing
        {
            get
            {
                // Any missing link in the chain gives null, which matches neither type test below
                // and ends at the final return null.
                var ring = exterior?.LinearRing?.Ring;
                // Checked first so a ring that already is a LinearRing is returned as it is rather
                // than rebuilt.
                if (ring is NetTopologySuite.Geometries.LinearRing linearRing)
                    return linearRing;
                // Example: a line through (0,0), (1,0), (1,1), (0,0) is closed and becomes a
                // LinearRing with the same coordinates and factory; if it ended at (0,1) instead
                // it would be open and give null.
                if (ring is NetTopologySuite.Geometries.LineString line && line.IsClosed)
                    return line.Factory.CreateLinearRing(line.CoordinateSequence);
                return null;
            }
        }
    }

    [System.Xml.Serialization.XmlType("interior", Namespace = "http://www.opengis.net/gml/3.2")]
    public class Interior_GML
    {

        /// <cardinality>1.1</cardinality>
        [System.Xml.Serialization.XmlElement("LinearRing", Namespace = "http://www.opengis.net/gml/3.2")]
        public LinearRing_GML LinearRing { get; set; }

        public Interior_GML() { }
    }

    [System.Xml.Serialization.XmlType("patches", Namespace = "http://www.opengis.net/gml/3.2")]
    public class Patches_GML
    {
        /// <cardinality>1.*</cardinality> 
        [System.Xml.Serialization.XmlElement("PolygonPatch", Namespace = "http://www.opengis.net/gml/3.2")]
        public List<PolygonPatch_GML> PolygonPatches { get; set; } = new List<PolygonPatch_GML>();

        public Patches_GML() { }
    }
}
