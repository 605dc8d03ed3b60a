/*
 * Holds one geometry under a GML property element and picks the element name from the geometry's
 * type. Writing wraps Original through Geometry_GML_Wrapper.Create. Reading takes the deserialized
 * wrapper, lets it Rebuild, then keeps its geometry as Original.
 */
using BDOT500.DataModel.Geometry;
using System.Xml;
using System.Xml.Serialization;

namespace BDOT500.GML.Geometry
{
    public class Geometry_Container_GML
    {

        [XmlIgnore]
        public GeometryBase Original = null;

        public Geometry_Container_GML()
        {
            Original = null;
        }
        public Geometry_Container_GML(GeometryBase Geometry)
        {
            Original = Geometry;
        }

        [XmlElement("Point", typeof(Point_GML), Namespace = GML_Document.NsGml)]
        [XmlElement("Surface", typeof(Surface_GML), Namespace = GML_Document.NsGml)]
        [XmlElement("Polygon", typeof(Polygon_GML), Namespace = GML_Document.NsGml)]
        [XmlElement("MultiCurve", typeof(MultiCurve_GML), Namespace = GML_Document.NsGml)]
        [XmlElement("LineString", typeof(LineString_GML), Namespace = GML_Document.NsGml)]
        [XmlElement("Curve", typeof(Curve_GML), Namespace = GML_Document.NsGml)]
        [XmlElement("MultiSurface", typeof(MultiSurface_GML), Namespace = GML_Document.NsGml)]
        [XmlElement("MultiPoint", typeof(MultiPoint_GML), Namespace = GML_Document.NsGml)]
        public Geometry_GML Geometry
        {
            get
            {
                // Returns null when Original is null or of a type Create does not handle.
                return Geometry_GML_Wrapper.Create(Original);
            }
            set
            {
                // Rebuild runs first so that wrappers which collect child members copy them into
                // their geometry before it is kept.
                value.Rebuild();
                Original = value.Geometry;
            }
        }
    }

}
