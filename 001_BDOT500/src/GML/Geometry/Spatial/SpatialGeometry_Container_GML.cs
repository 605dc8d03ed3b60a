using BDOT500.DataModel.Geometry;
using NetTopologySuite.Geometries;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BDOT500.GML.Geometry.Spatial
{
    /// <summary>
    /// Wraps an NTS geometry for serialization. Only LineStringSegment elements are recognised.
    /// </summary>
    public class SpatialGeometry_Container_GML
    {
        [XmlIgnore]
        public SpatialGeometry_Container Original;

        public SpatialGeometry_Container_GML()
        {

        }

        public SpatialGeometry_Container_GML(SpatialGeometry_Container Geometry)
        {
            this.Original = Geometry;
        }

        public SpatialGeometry_Container_GML(NetTopologySuite.Geometries.Geometry geometry)
        {
            this.Original = new SpatialGeometry_Container(geometry);
        }

        [XmlElement("LineStringSegment", typeof(SpatialLineStringSegment_GML), Namespace = GML_Document.NsGml)]
        public SpatialGeometry_GML Geometry
        {
            get
            {
                // Original must be set. An instance read through the parameterless constructor has
                // it null until the setter runs.
                return SpatialGeometry_GML_Wrapper.Create(this.Original.Geometry);
            }
            set
            {
                // Assumes Original already exists. It is null after the parameterless constructor,
                // so this setter then throws.
                Original.Geometry = value.Geometry;
            }
        }
    }

    public abstract class SpatialGeometry_GML
    {
        [XmlIgnore]
        public NetTopologySuite.Geometries.Geometry Geometry { get; set; }

        public SpatialGeometry_GML(NetTopologySuite.Geometries.Geometry geometry)
        {
            this.Geometry = geometry;
        }
    }

    /// <summary>
    /// Returns null for anything other than a line string, and then no element is written.
    /// </summary>
    public class SpatialGeometry_GML_Wrapper
    {
        internal static SpatialGeometry_GML Create(NetTopologySuite.Geometries.Geometry geometry)
        {
            if (geometry is NetTopologySuite.Geometries.LineString)
            {
                return new SpatialLineStringSegment_GML(geometry as NetTopologySuite.Geometries.LineString);
            }
            return null;
        }
    }

    public class SpatialLineStringSegment_GML : SpatialGeometry_GML
    {
        [XmlIgnore]
        private NetTopologySuite.Geometries.LineString lineString
        {
            get { return this.Geometry as NetTopologySuite.Geometries.LineString; }
            set { this.Geometry = value; }
        }

        /// <summary>
        /// Uses a GML namespace URI written inline rather than GML_Document.NsGml, so matching
        /// depends on that literal.
        /// </summary>
        [XmlElement("pos", Namespace = "http://www.opengis.net/gml")]
        public List<string> Positions { get; set; } = new List<string>();

        /// <summary>
        /// Starts with an empty line string rather than null, so Geometrix never builds from
        /// Positions unless Geometry is cleared first.
        /// </summary>
        public SpatialLineStringSegment_GML() : base(new NetTopologySuite.Geometries.LineString(new NetTopologySuite.Geometries.CoordinateList().ToArray()))
        {
        }

        public SpatialLineStringSegment_GML(NetTopologySuite.Geometries.LineString lineString) : base(lineString)
        {
        }

        [XmlIgnore]
        public NetTopologySuite.Geometries.LineString Geometrix
        {
            // Builds the line lazily from Positions only when there is no line yet. A pos is kept
            // only if it has exactly two numbers.
            get
            {
                if (lineString == null && Positions != null && Positions.Count > 0)
                {
                    var coordinates = new List<NetTopologySuite.Geometries.Coordinate>();
                    foreach (var pos in this.Positions)
                    {
                        var parts = pos.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // double.TryParse here uses the current culture, so decimal separators
                        // depend on the machine running the code.
                        if (parts.Length == 2 && double.TryParse(parts[0], out var x) && double.TryParse(parts[1], out var y))
                        {
                            coordinates.Add(new NetTopologySuite.Geometries.Coordinate(x, y));
                        }
                    }
                    if (coordinates.Count > 0)
                    {
                        lineString = new NetTopologySuite.Geometries.LineString(coordinates.ToArray());
                    }
                }
                return lineString;
            }
            set
            {
                // A null value is ignored, so Geometrix cannot be used to clear the line.
                if (value != null)
                {
                    lineString = value;
                }
            }
        }
    }
}
