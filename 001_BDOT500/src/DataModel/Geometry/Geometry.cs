/*
 * Defines the geometry classes that the data model stores. Each derives from GeometryBase, which
 * carries an id and an srs string, and wraps NetTopologySuite objects (aliased Core) for points,
 * lines, rings and polygons; MultiPoint, MultiCurve and MultiSurface collect them.
 * GeometryProvider is the factory: each call takes a new id from its generator and stamps the
 * static CRC string. SetCRC can replace that string from a DotSpatial projection, and EPSGCode and
 * Projection are parsed back from it. Polygon keeps a single exterior ring, which Surface exposes
 * again as Boundary.
 */
using DotSpatial.Projections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Core=NetTopologySuite.Geometries;

namespace BDOT500.DataModel.Geometry
{
    public class MultiPoint : GeometryBase
    {
        public MultiPoint() : this("", "")
        {
            
        }

        public MultiPoint(string id, string srs) : base(id, srs)
        {
            Points = new List<Point>();
        }

        public List<Point> Points { get; set; }

        public void Add (Point px)
        {
            Points.Add(px);
        }
    }

    /// <summary>
    /// Holds its shape as a list of NTS line segments; each Add call appends one more segment built
    /// from a coordinate list.
    /// </summary>
    public class Curve : GeometryBase
    {
        public List<Core.LineString> Segments;

        public Curve() 
        {
            Segments = new List<Core.LineString>();
        }

        public Curve(string id, string srs) : base(id,srs)
        {
            Segments = new List<Core.LineString>();
        }

        public Curve(string id, string srs, Core.LineString geometry) : base(id, srs)
        {
            Segments = new List<Core.LineString>();
            Segments.Add(geometry);
        }

        public void Add(Core.CoordinateList coords)
        {
            Segments.Add(new Core.LineString(coords.ToArray()));
        }
    }

    public class GeometryProvider
    {
        /// <summary>
        /// Each provider has its own generator instance, and every factory method below calls
        /// CreateId once for each geometry object it builds.
        /// </summary>
        readonly GML.services.GML_ID_Generator IdGenerator = new GML.services.GML_GeometryID_Generator();
        
        public string CreateId() => IdGenerator.Create();

        public GeometryBase Point(double x, double y)
        {
            return new Point(x, y, CreateId(), CRC);
        }
        public GeometryBase Point(double x, double y, double z)
        {
            return new Point(x, y, z, CreateId(), CRC);
        }

        public GeometryBase Surface(Core.LinearRing ring)
        {
            return new Surface(CreateId(), GeometryProvider.CRC, ring);
        }

        /// <summary>
        /// Builds two objects and so takes two ids: one for the inner Surface and one for the
        /// enclosing MultiSurface.
        /// </summary>
        public GeometryBase MultiSurface(Core.LinearRing ring)
        {
            var surface = new Surface(CreateId(), GeometryProvider.CRC, ring);
            var multisurface = new MultiSurface(CreateId(), GeometryProvider.CRC);
            multisurface.Add(surface);

            return multisurface;
        }
        public GeometryBase MultiSurface(Surface surface)
        {
            var multisurface = new MultiSurface(CreateId(), GeometryProvider.CRC);
            multisurface.Add(surface);

            return multisurface;
        }

        public GeometryBase Line(Core.CoordinateList coords)
        {
            return new LineString(CreateId(), CRC, coords);
        }

        /// <summary>
        /// Static, so one CRC string is shared by every provider and affects every geometry created
        /// after a change; geometries already built keep the srs they were given.
        /// </summary>
        private static string _crc = "urn:ogc:def:crs:EPSG::2178";
        public static string CRC 
        { 
            get { return _crc; } 
            set { _crc = value; }
        }

        /// <summary>
        /// Rebuilds the shared CRC in the same URN form from the projection's AuthorityCode; a code
        /// of 2178 gives "urn:ogc:def:crs:EPSG::2178".
        /// </summary>
        public static void SetCRC(ProjectionInfo projection)
        {
            _crc = $"urn:ogc:def:crs:EPSG::{projection.AuthorityCode}";
        }

        /// <summary>
        /// Takes the text after the last colon: "urn:ogc:def:crs:EPSG::2178" ends in "2178", which
        /// parses to 2178; if the CRC property is set to text that does not end in an integer,
        /// int.Parse throws FormatException.
        /// </summary>
        public static int EPSGCode => int.Parse(_crc.Split(':').Last());

        /// <summary>
        /// Rebuilt from EPSGCode on every access, so it follows later CRC changes.
        /// </summary>
        public static ProjectionInfo Projection => ProjectionInfo.FromEpsgCode(EPSGCode);
    }

    public abstract class GeometryBase : IGeometry
    {
        public string id { get; set; }
        public string srs { get; set; }

        public GeometryBase()
        {
            id = "";
            srs = "";
        }
        public GeometryBase(string id, string srs)
        {
            this.id = id;
            this.srs = srs;
        }
        /// <summary>
        /// Copies only id and srs from the given geometry, which must not be null.
        /// </summary>
        public GeometryBase(GeometryBase geometry)
        {
            id = geometry.id;
            srs = geometry.srs;
        }
    }

    public class LinearRing : GeometryBase
    {
        public Core.LineString Ring;

        public LinearRing() { }
        public LinearRing(string id, string srs) : base(id, srs) { }
        public LinearRing(Core.LinearRing ring, string id, string srs) : base(id, srs)
        {
            this.Ring = ring;
        }
        public LinearRing(Core.LineString line, string id, string srs) : base(id, srs)
        {
            this.Ring = line;
        }
    }

    public class LineString : GeometryBase
    {
        public Core.CoordinateList Coords;
        
        public LineString() : this("", "") { }
        public LineString(string id, string srs) : base(id, srs)
        {
            Coords = null;
        }
        public LineString(string id, string srs, Core.CoordinateList coords) : base(id, srs)
        {
            this.Coords = coords;
        }
        /// <summary>
        /// Builds a fresh CoordinateList from the NTS line's coordinates and leaves id and srs
        /// empty.
        /// </summary>
        public LineString(Core.LineString lineString) : base("", "") 
        {
            Coords = new Core.CoordinateList();

            foreach (var coord in lineString.Coordinates)
                Coords.Add(coord);
        }
    }

    public class MultiCurve : GeometryBase
    {
        public MultiCurve() : this("", "") 
        {}

        public List<Curve> Curves = new List<Curve>();

        public MultiCurve(string id, string srs) : base(id, srs)
        {
            this.Geometry = null;
        }

        public Core.Polygon Geometry { get; set; }

        /// <summary>
        /// Dispatches by runtime type to the Curve or LineString overload; any other GeometryBase
        /// is silently ignored.
        /// </summary>
        public void Add(GeometryBase geometry)
        {
            if (geometry is Curve)
            {
                Add(geometry as Curve);
            }
            if (geometry is LineString)
            {
                Add(geometry as LineString);
            }
        }
        /// <summary>
        /// Wraps the line as a one-segment Curve that keeps its id and srs; line.Coords must be
        /// non-null because ToArray is called on it, and the LineString(id, srs) constructor leaves
        /// it null.
        /// </summary>
        public void Add(LineString line)
        {
            var curve = new Curve(line.id, line.srs);
            curve.Segments.Add(new Core.LineString(line.Coords.ToArray()));
            Add(curve);
        }
        public void Add(Curve curve)
        {
            Curves.Add(curve);
        }
    }

    public class MultiSurface : GeometryBase
    {
        public List<Polygon> Surfaces = new List<Polygon>();

        public MultiSurface() { }
        public MultiSurface(string id, string srs) : base(id, srs) { }

        /// <summary>
        /// Takes a Polygon, so a Surface can be added too, as GeometryProvider.MultiSurface does.
        /// </summary>
        public void Add(Polygon polygon)
        {
            Surfaces.Add(polygon);
        }
    }

    public class Point : GeometryBase
    {
        public Point() : base("","") 
        {
            Geometry = new Core.Point(0, 0);
        }

        public Point(Core.Point px, string id="", string srsName="") : base(id, srsName)
        {
            Geometry = px;
        }

        public Point(double x, double y, string id = "", string srsName = "") : base(id, srsName)
        {
            Geometry = new Core.Point(x, y);
        }

        public Point(double x, double y, double z, string id = "", string srsName = "") : base(id, srsName)
        {
            Geometry = new Core.Point(x, y, z);
        }

        public Core.Point Geometry { get; set; }

        /// <summary>
        /// Matches on id, srs and the X and Y coordinates; Z is not compared, so two 3D points that
        /// differ only in height are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is Point)
            {
                var obj2 = (Point)obj;

                return Object.Equals(obj2.id, this.id)
                && Object.Equals(obj2.srs, this.srs)
                && Object.Equals(obj2.Geometry.X, this.Geometry.X)
                && Object.Equals(obj2.Geometry.Y, this.Geometry.Y);
            }
            else return false;
        }
        public override int GetHashCode()
        {
            return Geometry.GetHashCode() + id.GetHashCode() + srs.GetHashCode();
        }
    }

    public class Polygon : GeometryBase
    {
        public Core.LineString exterior;
        public Core.LineString interior;

        public Polygon() { }
        public Polygon(string id, string srs) : base(id, srs) { }
        public Polygon(Core.LinearRing ring, string id = "", string srs = "") : base(id, srs)
        {
            this.exterior = ring;
        }

        /// <summary>
        /// Read-only alias of exterior; the interior field is not included.
        /// </summary>
        public Core.LineString Coordinates => exterior;
    }

    /// <summary>
    /// Plain holder for an NTS geometry, with no id or srs.
    /// </summary>
    public class SpatialGeometry_Container
    {
        public Core.Geometry Geometry;

        public SpatialGeometry_Container()
        {

        }

        public SpatialGeometry_Container(Core.Geometry geometry)
        {
            this.Geometry = geometry;
        }
    }

    public class Surface : Polygon
    {
        public Surface() { }
        public Surface(string id, string srs) : base(id, srs) { }
        /// <summary>
        /// Stores the ring through the Polygon constructor and again through Boundary, an alias of
        /// exterior, so Boundary, Coordinates and exterior all return the same ring.
        /// </summary>
        public Surface(string id, string srs, Core.LinearRing ring) : base(ring, id, srs) { Boundary = ring; }

        public Core.LineString Boundary { get { return exterior; } set { this.exterior = value; } }
    }
}
