/*
 * Carries one ring as a NetTopologySuite line string and maps it to a GML LinearRing. Writing
 * emits the coordinates as a single posList. Reading accepts either a posList or a run of pos
 * elements and replaces Ring with the parsed coordinates.
 */
using System;
using System.Linq;
using NetTopologySuite.Geometries;
using BDOT500.DataModel.Geometry;
using System.Xml.Serialization;
using BDOT500.Services;

namespace BDOT500.GML.Geometry
{
    [XmlType("LinearRing", Namespace = GML_Document.NsGml)]
    public class LinearRing_GML
    {
        [XmlIgnore]
        public NetTopologySuite.Geometries.LineString Ring { get; set; }

        public LinearRing_GML()
        {
            Ring = null;
        }

        public LinearRing_GML(NetTopologySuite.Geometries.LineString ring)
        {


            // A null ring leaves Ring null, the same as the parameterless constructor.
            if (ring != null)
            {
                Ring = ring;
            }

        }

        [XmlElement("posList", Namespace = GML_Document.NsGml)]
        public string posList
        {
            get
            {
                string r = "";
                foreach (Coordinate c in Ring.Coordinates)
                {
                    r += " " + ToStringConverters.CoordinateToString(c);
                }
                r = r.TrimStart(' ');

                return r;
            }
            set
            {
                value = value.Trim();
                // Splits on any whitespace, so line breaks, tabs and runs of spaces act as one
                // separator.
                string[] s = value.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);

                // An odd number of tokens cannot form X Y pairs, so the whole value is ignored and
                // Ring keeps its earlier value.
                if (s.Length % 2 != 0)
                    return;

                CoordinateList ls = new CoordinateList();
                for (int i = 0; i < s.Length; i += 2)
                {
                    Coordinate c;
                    if (ToStringConverters.StringsToCoordinate(s[i], s[i + 1], out c))
                    {
                        ls.Add(c);
                    }
                }
                // Pairs the converter rejects are skipped, so the ring may hold fewer points than
                // the pairs given.
                Ring = new NetTopologySuite.Geometries.LineString(ls.ToArray());

            }
        }
        [XmlElement("pos", Namespace = GML_Document.NsGml)]
        public string[] pos
        {
            // Returns an empty array, so rings are written through posList only and pos matters
            // only when reading.
            get
            {
                return new string[0];
            }
            set
            {
                if (value == null)
                    return;

                CoordinateList ls = new CoordinateList();
                foreach (string s in value)
                {
                    // Splits on single spaces and uses the first two tokens. Example: "10 20 5"
                    // yields X 10 and Y 20, and the third value is ignored.
                    string[] s2 = s.Trim().Split(' ');
                    Coordinate c;
                    if (s2.Length >= 2 && ToStringConverters.StringsToCoordinate(s2[0], s2[1], out c))
                        ls.Add(c);
                }
                // If no pos could be read, Ring keeps its earlier value.
                if (ls.Count > 0)
                    Ring = new NetTopologySuite.Geometries.LineString(ls.ToArray());
            }
        }
    }
}
