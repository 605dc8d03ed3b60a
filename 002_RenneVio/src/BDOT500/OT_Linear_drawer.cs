/*
 * Draws linear and areal feature geometry as polylines in the current transaction.
 * Draw(GeometryBase) sets the coordinate system from the geometry's srs and dispatches on the
 * runtime type to typed overloads. Multi-part shapes fan out to single parts, and each part
 * becomes a coordinate list converted to Point2d. Each list ends in Draw(List<Point2d>), which
 * adds one polyline, records its id in Drawn and applies format. Every step returns the first
 * non-OK status, and polylines already added stay in place and in Drawn.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.Services;
using RenneVio.Decorators;
using ZWLibrary;
using ZwSoft.ZwCAD.Geometry;
using System;
using System.Linq;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Colors;
using System.Collections.Generic;
using Coordinate = NetTopologySuite.Geometries.Coordinate;
using RenneVio.services.CRC;
using Curve = BDOT500.DataModel.Geometry.Curve;
using Surface = BDOT500.DataModel.Geometry.Surface;

namespace RenneVio.BDOT500
{
    internal abstract class OT_Linear_drawer : services.Drawers.FeatureDrawer
    {
        protected OT_Linear_drawer(FeatureBase feature, Transaction tr) : base(feature, tr)
        {
        }

        /// <summary>
        /// Converts each coordinate through CoordinatesUnificator.Get2D, keeping the input order.
        /// An empty array gives an empty list.
        /// </summary>
        protected virtual List<Point2d> Coordinates(Coordinate[] coords)
        {
            List<Point2d> pts = new List<Point2d>();
            for (int i = 0; i < coords.Count(); i++)
            {
                var c = coords[i];
                pts.Add(CoordinatesUnificator.Get2D(c));
            }
            return pts;
        }
        /// <summary>
        /// Copies the list to an array and reuses the array conversion.
        /// </summary>
        protected virtual List<Point2d> Coordinates(NetTopologySuite.Geometries.CoordinateList line)
        {
            return Coordinates(line.ToArray());
        }
        protected virtual List<Point2d> Coordinates(NetTopologySuite.Geometries.LineString line)
        {
            return Coordinates(line.Coordinates.ToArray());
        }

        /// <summary>
        /// SetEPSG runs before any conversion. The typed overloads do not call it, so calling them
        /// directly converts with whatever EPSG was set last.
        /// </summary>
        public virtual ErrorStatus Draw(GeometryBase geometry)
        {
            CoordinatesUnificator.SetEPSG(geometry.srs);
            switch (geometry)
            {
                // Surface is matched before Polygon and Curve before LineString, so each of those
                // types gets its own overload.
                case Surface s:
                    return Draw(s);
                case Polygon p:
                    return Draw(p);
                case MultiSurface ms:
                    return Draw(ms);
                case Curve c:
                    return Draw(c);
                case MultiCurve mc:
                    return Draw(mc);
                case LineString l:
                    return Draw(l);
            }
            // Geometry types not listed, and a null geometry (which matches no type pattern), fall
            // through to InvalidInput.
            return ErrorStatus.InvalidInput;
        }
        public virtual ErrorStatus Draw(Polygon polygon)
        {
            return Draw(Coordinates(polygon.Coordinates.Coordinates));
        }
        public virtual ErrorStatus Draw(Surface sur)
        {
            // The explicit cast requires the surface to be a Polygon at run time; otherwise it
            // throws InvalidCastException.
            return Draw(Coordinates(((Polygon)sur).Coordinates.Coordinates));
        }

        /// <summary>
        /// Each segment becomes a separate polyline. A curve of 3 segments adds 3 polylines, and a
        /// failure on the second leaves the first drawn. An empty curve returns OK and draws
        /// nothing.
        /// </summary>
        public virtual ErrorStatus Draw(Curve curve)
        {
            ErrorStatus r;
            foreach (var seg in curve.Segments)
            {
                r = Draw(Coordinates(seg));
                if (r != ErrorStatus.OK)
                    return r;
            }
            return ErrorStatus.OK;
        }
        public virtual ErrorStatus Draw(LineString segment)
        {
            var r = Draw(Coordinates(segment.Coords));
            if (r != ErrorStatus.OK)
                return r; 
            return ErrorStatus.OK;
        }
        /// <summary>
        /// Draws each curve through Draw(Curve). A MultiCurve of 2 curves with 3 segments each
        /// yields 6 polylines and 6 ids in Drawn if all succeed.
        /// </summary>
        public virtual ErrorStatus Draw(MultiCurve multicurve)
        {
            ErrorStatus r;
            foreach (var cur in multicurve.Curves)
            {
                r = Draw(cur);
                if (r != ErrorStatus.OK)
                    return r;
            }
            return ErrorStatus.OK;
        }
        public virtual ErrorStatus Draw(MultiSurface multisurface)
        {
            ErrorStatus r;
            // The foreach casts every element to Polygon and throws InvalidCastException for any
            // other type. Each part uses Draw(Polygon), not Draw(Surface).
            foreach (Polygon sur in multisurface.Surfaces)
            {
                r = Draw(sur);
                if (r != ErrorStatus.OK)
                    return r;
            }
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Every path through this class ends here, one polyline per call.
        /// </summary>
        public virtual ErrorStatus Draw(List<Point2d> coordinates)
        {
            ErrorStatus r;
            Polyline polyLine;
            r = ZWDrawer.AddPolyline(coordinates, Tr, out polyLine);
            if (r != ErrorStatus.OK)
                return r;

            // The id is recorded before decorating, so a polyline whose decoration fails is still
            // listed in Drawn.
            this.Drawn.Add(polyLine.Id);

            // format is read anew for each polyline. Tr is passed by ref, so Decorate can replace
            // the transaction used by the polylines that follow.
            r = format.Decorate(polyLine, ref Tr);
            if (r != ErrorStatus.OK)
                return r;

            return ErrorStatus.OK;
        }
    }
}
