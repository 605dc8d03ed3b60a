/*
 * Maps a multi-curve to GML, holding each member curve in a Geometry_Container_GML under a
 * curveMember element. Writing wraps every curve of the model up front in the constructor. Reading
 * fills segments with containers, and then Rebuild moves each container's geometry into the
 * multi-curve. CurveMember_GML maps one curve member whose content is either a Curve or a
 * LineString element.
 */
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BDOT500.GML.Geometry
{
    [XmlType("MultiCurve", Namespace = GML_Document.NsGml)]
    public class MultiCurve_GML : Geometry_GML
    {
        public MultiCurve_GML() : this(new BDOT500.DataModel.Geometry.MultiCurve())
        {
        }
        /// <summary>
        /// The initializer runs before the constructor body, so the list exists when the
        /// constructor adds the wrapped curves.
        /// </summary>
        [XmlElement("curveMember", Namespace = GML_Document.NsGml)]
        public List<Geometry_Container_GML> segments { get; set; } = new List<Geometry_Container_GML>();

        public MultiCurve_GML(BDOT500.DataModel.Geometry.MultiCurve multicurve) : base(multicurve)
        {
            foreach (Curve c in multicurve.Curves)
            {
                segments.Add(new Geometry_Container_GML(c));
            }
        }

        [XmlIgnore]
        public BDOT500.DataModel.Geometry.MultiCurve multicurve
        {
            get
            {
                return this.Geometry as BDOT500.DataModel.Geometry.MultiCurve;
            }
            set
            {
                this.Geometry = value;
            }
        }

        public override void Rebuild()
        {
            segments.ForEach(s =>
            {
                // Every call appends all members again, so calling Rebuild twice duplicates them.
                multicurve.Add(s.Original);
            });
        }
    }

    public class CurveMember_GML
    {
        public CurveMember_GML()
        {

        }

        public CurveMember_GML(Curve curve)
        {
            this.curve = curve;
        }

        [XmlIgnore]
        public Curve curve { get; set; }

        [XmlElement("Curve", Namespace = GML_Document.NsGml)]
        public Curve_GML getcurve
        {
            get
            {
                return new Curve_GML(curve);
            }
            set
            {
                curve = value.curve;
            }
        }

        [XmlElement("LineString", Namespace = GML_Document.NsGml)]
        public LineString_GML linestring
        {
            set
            {
                LineString line = value.Geometry as LineString;
                // Appends the line's coordinates to the existing curve instead of replacing it.
                curve.Add(line.Coords);
            }
        }
    }
}
