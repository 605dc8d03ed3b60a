/*
 * Maps a curve geometry to and from its GML form. Curve_GML wraps one DataModel Curve and exposes
 * its segments as a LineStringSegments_GML that is built fresh on each read, so writing copies the
 * segments out and reading replaces them. Curves_GML keeps a plain list of curves and rebuilds its
 * GML-facing list from that list on each read. Any wrappers a caller appends to that returned list
 * are folded into the plain list the next time Curves is read.
 */
using BDOT500.DataModel.Geometry;
using NetTopologySuite.Geometries;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BDOT500.GML.Geometry
{
    [XmlType("Curve", Namespace = GML_Document.NsGml)]
    public class Curve_GML : Geometry_GML
    {
        public Curve_GML() : base(new DataModel.Geometry.Curve())
        {
        }

        public Curve_GML(BDOT500.DataModel.Geometry.Curve curve) : base(curve)
        {
        }

        [XmlIgnore]
        public DataModel.Geometry.Curve curve => this.Geometry as DataModel.Geometry.Curve;

        /// <summary>
        /// The getter hands out a new wrapper around the live Segments list. The setter replaces
        /// that list with whatever the reader collected.
        /// </summary>
        [XmlElement("segments", Namespace = GML_Document.NsGml)]
        public LineStringSegments_GML segments
        {
            get
            {
                return new LineStringSegments_GML(curve.Segments);
            }
            set
            {
                curve.Segments = value.LineStrings;
            }
        }


    }

    public class Curves_GML
    {
        public Curves_GML()
        {
            Curves = new List<Curve>();
        }

        public Curves_GML(List<Curve> curves)
        {
            Curves = curves;
        }

        private List<Curve> curveList;
        private List<Curve_GML> readCurves;
        /// <summary>
        /// Counts the wrappers the curves getter produced itself. Entries at this index and after
        /// were appended by a caller.
        /// </summary>
        private int readStart;

        [XmlIgnore]
        public List<Curve> Curves
        {
            get
            {
                if (readCurves != null)
                {
                    // Example: the getter returned three wrappers, so readStart is 3. If two more
                    // were appended, indexes 3 and 4 are copied, and readCurves is then cleared so
                    // they are not copied twice.
                    for (int i = readStart; i < readCurves.Count; i++)
                    {
                        curveList.Add(readCurves[i].curve);
                    }
                    readCurves = null;
                }
                return curveList;
            }
            set
            {
                curveList = value;
                readCurves = null;
            }
        }

        [XmlElement("Curve", Namespace = GML_Document.NsGml)]
        public List<Curve_GML> curves
        {
            get
            {
                List<Curve_GML> curve_Gmls = new List<Curve_GML>();
                foreach (Curve c in Curves)
                {
                    curve_Gmls.Add(new Curve_GML(c));
                }
                readCurves = curve_Gmls;
                readStart = curve_Gmls.Count;
                return curve_Gmls;
            }
            set
            {
                foreach (Curve_GML c in value)
                {
                    Curves.Add(c.curve);
                }
            }
        }
    }
}
