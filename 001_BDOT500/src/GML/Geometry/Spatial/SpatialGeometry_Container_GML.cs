/*
 * Carries a NetTopologySuite geometry inside a SpatialGeometry_Container and maps it to GML, where
 * only line strings are supported, as a LineStringSegment of pos elements. Writing asks
 * SpatialGeometry_GML_Wrapper to pick a wrapper for the held geometry. Reading takes the geometry
 * out of the deserialized wrapper and puts it into the container. SpatialLineStringSegment_GML
 * keeps the line and its pos strings side by side: its line constructor fills the strings, and
 * Geometrix turns strings back into a line when no line is present.
 */
using BDOT500.DataModel.Geometry;
using NetTopologySuite.Geometries;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace BDOT500.GML.Geometry.Spatial
{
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

        /// <summary>
        /// LineStringSegment is the only element mapped, so only a line string geometry has an XML
        /// form here.
        /// </summary>
        [XmlElement("LineStringSegment", typeof(SpatialLineStringSegment_GML), Namespace = GML_Document.NsGml)]
        public SpatialGeometry_GML Geometry
        {
            get
            {
                // A geometry that is not a line string makes Create return null.
                return SpatialGeometry_GML_Wrapper.Create(this.Original.Geometry);
            }
            // Geometrix is used for segments because a segment read from XML has only its pos
            // strings filled, and Geometrix builds the line from them.
            set
            {
                // Original is null after the parameterless constructor, so it is created here then.
                var geometry = value is SpatialLineStringSegment_GML segment ? segment.Geometrix : value.Geometry;
                if (Original == null)
                    Original = new SpatialGeometry_Container(geometry);
                else
                    Original.Geometry = geometry;
            }
        }
    }

    /// <summary>
    /// Every wrapper must pass a geometry to the base constructor, since there is no parameterless
    /// one.
    /// </summary>
    public abstract class SpatialGeometry_GML
    {
        [XmlIgnore]
        public NetTopologySuite.Geometries.Geometry Geometry { get; set; }

        public SpatialGeometry_GML(NetTopologySuite.Geometries.Geometry geometry)
        {
            this.Geometry = geometry;
        }
    }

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
        /// <summary>
        /// Reads the base Geometry as a line string, so a geometry of another type reads as null
        /// here.
        /// </summary>
        [XmlIgnore]
        private NetTopologySuite.Geometries.LineString lineString
        {
            get { return this.Geometry as NetTopologySuite.Geometries.LineString; }
            set { this.Geometry = value; }
        }

        [XmlElement("pos", Namespace = "http://www.opengis.net/gml")]
        public List<string> Positions { get; set; } = new List<string>();

        /// <summary>
        /// Starts with an empty line string rather than null; Geometrix builds from Positions
        /// while the line is null or empty.
        /// </summary>
        public SpatialLineStringSegment_GML() : base(new NetTopologySuite.Geometries.LineString(new NetTopologySuite.Geometries.CoordinateList().ToArray()))
        {
        }

        public SpatialLineStringSegment_GML(NetTopologySuite.Geometries.LineString lineString) : base(lineString)
        {
            // Keeps X and Y only, with round-trip formatting in the invariant culture. Example: a
            // coordinate (1.5, 2, 7) becomes "1.5 2". A null line leaves Positions empty.
            if (lineString != null)
                Positions = lineString.Coordinates.Select(c => c.X.ToString("R", CultureInfo.InvariantCulture) + " " + c.Y.ToString("R", CultureInfo.InvariantCulture)).ToList();
        }

        [XmlIgnore]
        public NetTopologySuite.Geometries.LineString Geometrix
        {
            // Builds the line lazily from Positions only when the line is missing or empty. A pos is kept
            // only if it has exactly two numbers.
            get
            {
                // Example: an empty line with Positions "10 20", "30 40" and "50 60 7" builds a
                // two-point line from the first two entries, while the third has three parts and
                // is dropped. The built line is stored, so later reads return it and later changes
                // to Positions have no effect.
                if ((lineString == null || lineString.IsEmpty) && Positions != null && Positions.Count > 0)
                {
                    var coordinates = new List<NetTopologySuite.Geometries.Coordinate>();
                    foreach (var pos in this.Positions)
                    {
                        var parts = pos.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // StringsToCoordinate reads a dot as the decimal separator, whatever the culture.
                        if (parts.Length == 2 && BDOT500.Services.ToStringConverters.StringsToCoordinate(parts[0], parts[1], out var c))
                        {
                            coordinates.Add(c);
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
                // A null value is ignored and the current line is kept.
                if (value != null)
                {
                    lineString = value;
                }
            }
        }
    }
}
