/*
 * Maps a polygon with one exterior ring and at most one interior ring to GML. When written, each
 * ring element is an Exterior_GML built fresh around the polygon's ring. When read, that element's
 * LinearRing Ring replaces the polygon's ring.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using NetTopologySuite.Geometries;
using System.Xml;
using System.Xml.Serialization;

namespace BDOT500.GML.Geometry
{
    [XmlType("Polygon", Namespace = GML_Document.NsGml)]
    public class Polygon_GML : Geometry_GML
    {
        public Polygon_GML() : base(new BDOT500.DataModel.Geometry.Polygon())
        {
        }

        public Polygon_GML(BDOT500.DataModel.Geometry.Polygon polygon) : base(polygon)
        {
        }

        [XmlIgnore]
        public BDOT500.DataModel.Geometry.Polygon polygon => this.Geometry as BDOT500.DataModel.Geometry.Polygon;

        [XmlElement("exterior", Namespace = GML_Document.NsGml)]
        public Exterior_GML exterior
        {
            get
            {
                return new Exterior_GML(polygon.exterior);
            }
            set
            {
                polygon.exterior = value.LinearRing.Ring;
            }
        }

        /// <summary>
        /// XmlSerializer calls ShouldSerialize followed by the property name to decide whether to
        /// write that property, so a polygon without an exterior ring writes no exterior element.
        /// </summary>
        public bool ShouldSerializeexterior()
        {
            return polygon.exterior != null;
        }

        /// <summary>
        /// Only one interior ring is mapped, and the same Exterior_GML type serves both boundaries.
        /// </summary>
        [XmlElement("interior", Namespace = GML_Document.NsGml)]
        public Exterior_GML interior
        {
            get
            {
                return new Exterior_GML(polygon.interior);
            }
            set
            {
                polygon.interior = value.LinearRing.Ring;
            }
        }

        public bool ShouldSerializeinterior()
        {
            return polygon.interior != null;
        }
    }

    /// <summary>
    /// Wraps one boundary line inside a LinearRing element. The line is kept privately and reached
    /// only through LinearRing.
    /// </summary>
    public class Exterior_GML
    {
        [XmlIgnore]
        private NetTopologySuite.Geometries.LineString boundary { get; set; }

        public Exterior_GML()
        {
        }

        public Exterior_GML(NetTopologySuite.Geometries.LineString boundary)
        {
            this.boundary = boundary;
        }

        [XmlElement("LinearRing", Namespace = GML_Document.NsGml)]
        public LinearRing_GML LinearRing
        {
            get
            {
                return new LinearRing_GML(boundary);
            }
            set
            {
                boundary = value.Ring;
            }
        }
    }
}
