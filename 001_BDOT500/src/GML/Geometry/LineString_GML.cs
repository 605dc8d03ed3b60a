/*
 * Maps a DataModel line string to a GML LineString whose coordinates travel as one space-separated
 * posList. Writing joins each coordinate's text, and reading splits the text into X Y pairs that
 * become the line's coordinates.
 */
using BDOT500.DataModel.Geometry;
using NetTopologySuite.Geometries;
using System.Xml.Serialization;
using BDOT500.Services;

namespace BDOT500.GML.Geometry
{
    [XmlType("LineString", Namespace = GML_Document.NsGml)]
    public class LineString_GML : Geometry_GML
    {
        public LineString_GML() : this(new BDOT500.DataModel.Geometry.LineString())
        {

        }

        public LineString_GML(BDOT500.DataModel.Geometry.LineString line) : base(line)
        {
        }

        public LineString_GML(NetTopologySuite.Geometries.LineString line) : base(new BDOT500.DataModel.Geometry.LineString(line))
        {
        }

        [XmlElement("posList", Namespace = GML_Document.NsGml)]
        public string posList
        {
            get
            {
                // With no geometry attached, an empty posList is written.
                if (this.Geometry == null)
                    return string.Empty;
                BDOT500.DataModel.Geometry.LineString line = (this.Geometry as BDOT500.DataModel.Geometry.LineString);

                string r = "";
                foreach (Coordinate c in line.Coords)
                {
                    r += " " + ToStringConverters.CoordinateToString(c);
                }
                // Each coordinate's text is prefixed with a space, so only the leading space needs
                // trimming and the texts end up joined by single spaces.
                r = r.TrimStart(' ');

                return r;
            }
            set
            {
                value = value.Trim();
                string[] s = value.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries);

                // Tokens are read as X Y pairs, so an odd count leaves the line unchanged.
                // Example: "1 2 3" has three tokens and is ignored as a whole, while a single pair
                // the converter rejects is just skipped.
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

                // If Geometry is of another type, it is left untouched and the parsed coordinates
                // are dropped.
                if (this.Geometry == null)
                    this.Geometry = new BDOT500.DataModel.Geometry.LineString();

                var lineString = this.Geometry as BDOT500.DataModel.Geometry.LineString;
                if (lineString != null)
                    lineString.Coords = ls;
            }
        }
    }
}
