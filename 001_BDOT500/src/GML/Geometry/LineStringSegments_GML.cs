/*
 * Converts curve segments between NetTopologySuite line strings and the GML segments element.
 * LineStringSegments_GML holds the line list. Reading its single LineStringSegment child turns pos
 * or posList text into new lines appended to that list. Writing builds a LineStringSegment_GML
 * that flattens every line into pos strings, and both directions go through ToStringConverters for
 * each coordinate's text.
 */
using BDOT500.Services;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BDOT500.GML.Geometry
{
    public class LineStringSegments_GML
    {
        [XmlIgnore]
        public List<NetTopologySuite.Geometries.LineString> LineStrings;

        public LineStringSegments_GML()
        {
            LineStrings = new List<NetTopologySuite.Geometries.LineString>();
        }

        public LineStringSegments_GML(List<NetTopologySuite.Geometries.LineString> lineStrings)
        {
            LineStrings = lineStrings;
        }

        [XmlElement("LineStringSegment", Namespace = GML_Document.NsGml)]
        public LineStringSegment_GML linestringsegment
        {
            get
            {
                return new LineStringSegment_GML(LineStrings);
            }
            set
            {
                // pos entries take priority: when any exist, all of them form one line and posList
                // is not looked at.
                if (value.positions.Count > 0)
                {
                    NetTopologySuite.Geometries.CoordinateList coordinateList = new NetTopologySuite.Geometries.CoordinateList();

                    // Example: pos "1 2", "3 4" and "5 6" give one three-point line, appended
                    // after any lines already in the list.
                    foreach (string r in value.positions)
                    {
                        NetTopologySuite.Geometries.Point p = new NetTopologySuite.Geometries.Point(0, 0);
                        ToStringConverters.PosToPoint(r, ref p);

                        coordinateList.Add(p.Coordinate);
                    }

                    LineStrings.Add(new NetTopologySuite.Geometries.LineString(coordinateList.ToArray()));
                    return;
                }

                if (value.posList.Count > 0)
                {
                    NetTopologySuite.Geometries.CoordinateList coordinateList = new NetTopologySuite.Geometries.CoordinateList();
                    // Each posList string becomes its own line, and a string that
                    // StringToCoordinates rejects adds nothing.
                    foreach (string s in value.posList)
                    {
                        if (ToStringConverters.StringToCoordinates(s, out coordinateList))
                        {
                            LineStrings.Add(new NetTopologySuite.Geometries.LineString(coordinateList.ToArray()));
                        }
                    }
                }
            }
        }

    }

    public class LineStringSegment_GML
    {
        /// <summary>
        /// Both lists start empty so the reader can append to them and the segments setter can test
        /// Count without a null check.
        /// </summary>
        [XmlElement("pos", Namespace = GML_Document.NsGml)]
        public List<string> positions { get; set; } = new List<string>();

        [XmlElement("posList", Namespace = GML_Document.NsGml)]
        public List<string> posList { get; set; } = new List<string>();

        public LineStringSegment_GML()
        {
            // Assigning the property runs its setter, which resets positions to a new empty list.
            lineStrings = new List<NetTopologySuite.Geometries.LineString>();
        }

        public LineStringSegment_GML(List<NetTopologySuite.Geometries.LineString> lineStrings)
        {
            this.lineStrings = lineStrings;
        }

        [XmlIgnore]
        public List<NetTopologySuite.Geometries.LineString> lineStrings
        {
            // All pos strings become a single line, and strings that PosToPoint cannot read are
            // skipped, so the returned list holds one line.
            get
            {
                NetTopologySuite.Geometries.CoordinateList coordinateList = new NetTopologySuite.Geometries.CoordinateList();

                foreach (string r in positions)
                {
                    NetTopologySuite.Geometries.Point p = new NetTopologySuite.Geometries.Point(0, 0);
                    if (ToStringConverters.PosToPoint(r, ref p))
                        coordinateList.Add(p.Coordinate);
                }
                return new List<NetTopologySuite.Geometries.LineString>() { new NetTopologySuite.Geometries.LineString(coordinateList.ToArray()) };
            }
            set
            {
                positions = new List<string>();

                // Coordinates of all lines are written in order into one pos list, with no marker
                // between lines. Example: lines of three and two points give five pos entries,
                // which the getter reads back as one five-point line.
                foreach (NetTopologySuite.Geometries.LineString l in value)
                {
                    for (int i = 0; i < l.Count; i++)
                    {
                        string s = ToStringConverters.CoordinateToString(l[i]);
                        positions.Add(s);
                    }
                }
            }
        }

    }
}
