/*
 * Exposes a NetTopologySuite polygon's exterior ring as a LinearRing element. A ring read back is
 * dropped, because the setter keeps nothing.
 */
using BDOT500.Services;
using NetTopologySuite.Geometries;
using System.Xml.Serialization;

namespace BDOT500.GML.Geometry
{
    public class SpatialPolygon_GML
    {
        private SpatialPolygon_GML()
        {

        }

        private SpatialPolygon_GML(Polygon polygon)
        {
            Geometry = polygon;
        }

        [XmlIgnore]
        public Polygon Geometry { get; set; }

        [XmlElement("LinearRing")]
        public LinearRing_GML Ring
        {
            get
            {
                // An exterior ring that is not a LinearRing gives a wrapper with a null Ring.
                return new LinearRing_GML(this.Geometry.ExteriorRing as LinearRing);
            }
            set
            {
            }
        }
    }
}
