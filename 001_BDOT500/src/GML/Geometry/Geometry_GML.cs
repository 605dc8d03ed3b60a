/*
 * Base wrapper that binds a DataModel geometry to the GML attributes shared by all geometry
 * elements, plus a factory that picks the wrapper class for a given geometry. Subclasses add their
 * own elements and may override Rebuild, which Geometry_Container_GML calls after reading so that
 * collected child parts reach the geometry. The id and srsName attributes read and write straight
 * through to the wrapped geometry rather than being stored here.
 */
using BDOT500.DataModel.Geometry;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BDOT500.GML.Geometry
{
    [XmlInclude(typeof(Point_GML))]
    [XmlInclude(typeof(Polygon_GML))]
    [XmlInclude(typeof(Surface_GML))]
    [XmlInclude(typeof(MultiSurface_GML))]
    [XmlInclude(typeof(Curve_GML))]
    public class Geometry_GML : INeedsToRebuild
    {
        [XmlIgnore]
        public virtual GeometryBase Geometry { get; set; }

        /// <summary>
        /// Written as a qualified attribute in the GML namespace, unlike srsName, which has no
        /// namespace.
        /// </summary>
        [XmlAttribute("id", Form = XmlSchemaForm.Qualified, Namespace = GML_Document.NsGml)]
        public string id
        {
            get
            {
                return Geometry.id;
            }
            set
            {
                Geometry.id = value;
            }
        }

        [XmlAttribute("srsName")]
        public string srs
        {
            get
            {
                return Geometry.srs;
            }
            set
            {
                // A srsName read before a geometry is attached is dropped.
                if (Geometry != null)
                    Geometry.srs = value;
            }
        }

        public Geometry_GML()
        {
        }

        public Geometry_GML(GeometryBase Geometry)
        {
            this.Geometry = Geometry;
        }

        /// <summary>
        /// Does nothing by default, because wrappers whose elements map one to one onto the
        /// geometry need no extra step.
        /// </summary>
        public virtual void Rebuild()
        {

        }
    }

    public class Geometry_GML_Wrapper
    {
        /// <summary>
        /// Tests types in a fixed order and returns the first match. A null geometry or an unlisted
        /// type gives null.
        /// </summary>
        public static Geometry_GML Create(GeometryBase geometry)
        {
            if (geometry is Point)
            {
                return new Point_GML(geometry as Point);
            }
            else if (geometry is Surface)
            {
                return new Surface_GML(geometry as Surface);
            }
            else if (geometry is MultiCurve)
            {
                return new MultiCurve_GML(geometry as MultiCurve);
            }
            else if (geometry is DataModel.Geometry.LineString)
            {
                return new LineString_GML(geometry as BDOT500.DataModel.Geometry.LineString);
            }
            else if (geometry is BDOT500.DataModel.Geometry.Curve)
            {
                return new Curve_GML(geometry as BDOT500.DataModel.Geometry.Curve);
            }
            else if (geometry is BDOT500.DataModel.Geometry.MultiSurface)
            {
                return new MultiSurface_GML(geometry as BDOT500.DataModel.Geometry.MultiSurface);
            }
            else if (geometry is BDOT500.DataModel.Geometry.Polygon)
            {
                return new Polygon_GML(geometry as BDOT500.DataModel.Geometry.Polygon);
            }
            else if (geometry is BDOT500.DataModel.Geometry.MultiPoint)
            {
                return new MultiPoint_GML(geometry as BDOT500.DataModel.Geometry.MultiPoint);
            }
            return null;
        }

        [XmlAnyElement]
        public XmlElement[] Unknown { get; set; }
    }

}
