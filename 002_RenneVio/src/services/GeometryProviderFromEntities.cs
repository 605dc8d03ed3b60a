/*
 * Converts ZwCAD entities (block references, MText, points, lightweight and 3D polylines) into the
 * geometry objects of the base GeometryProvider. X and Y of each vertex pass through
 * CoordinatesUnificator.Unify before becoming an NTS CoordinateZ, and Z passes unchanged.
 * Polylines held in a block definition are cloned and moved by the block transform (Placed) before
 * conversion, and the clones are disposed after use. Boundary picks polygon, line or sampled
 * circle from the entity's shape. Slope joins a top and a bottom line into one polygon.
 */
using BDOT500.DataModel.Geometry;
using System;
using System.Collections.Generic;
using NetTopologySuite.Geometries;
using RenneVio.services.CRC;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.DataModel;
using RenneVio.Projections.services;
using ZWLibrary;
using System.Linq;
using LinearRing = NetTopologySuite.Geometries.LinearRing;

namespace RenneVio.services
{
    /// <summary>
    /// GeometryProviderFromEntities - dostawca geometrii z encji ZwCAD
    /// </summary>
    public class GeometryProviderFromEntities : GeometryProvider
    {
        #region Entity Extensions
        /// <summary>
        /// Uses only the block's insertion point; the block's contents are not read.
        /// </summary>
        public GeometryBase Point(BlockReference b)
        {
            return Point(b.Position);
        }

        public GeometryBase Point(MText b)
        {
            return Point(b.Location);
        }

        /// <summary>
        /// Every method here applies this same Unify step to X and Y before a coordinate is built.
        /// </summary>
        public GeometryBase Point(Point3d px)
        {
            double x = px.X;
            double y = px.Y;
            CoordinatesUnificator.Unify(ref x, ref y);
            return base.Point(x, y, px.Z);
        }

        public GeometryBase Surface(Polyline p)
        {
            return base.Surface(Ring(p));
        }

        public GeometryBase Surface(Polyline3d p, Transaction tr)
        {
            return base.Surface(Ring(p, tr));
        }

        public GeometryBase MultiSurface(Polyline p)
        {
            return base.MultiSurface(Ring(p));
        }

        /// <summary>
        /// Approximates an arc polyline by sampling a point every 0.1 drawing units of length from
        /// its start, so the result is a polygon and not a true circle. For example, radius 1 gives
        /// a length of about 6.283 and samples at 0, 0.1, … 6.2, about 63 points, plus the closing
        /// point.
        /// </summary>
        public GeometryBase Circle(Polyline p)
        {
            bool swapXY = ProjectionExtender.IsReversedXY(EPSGCode);

            CoordinateList coords = new CoordinateList();

            double startParam = p.StartParam;
            double totalDistance = p.GetDistanceAtParameter(p.EndParam);

            double stepDistance = 0.1;
            double currentDistance = 0;

            // The end point itself is not sampled; the copy of the first point added below closes
            // the ring there.
            while (currentDistance < totalDistance)
            {
                Point3d pt = p.GetPointAtDist(currentDistance);

                double x = pt.X;
                double y = pt.Y;
                CoordinatesUnificator.Unify(ref x, ref y);

                coords.Add(new CoordinateZ(x, y, pt.Z));

                currentDistance += stepDistance;
            }

            // A LinearRing needs equal first and last coordinates. With zero length nothing is
            // sampled and First throws on the empty list.
            coords.Add(coords.First());

            LinearRing ring = new LinearRing(coords.ToArray());
            return base.Surface(ring);
        }

        /// <summary>
        /// Closes the ring by repeating the first vertex; the polyline's Closed flag is not
        /// consulted.
        /// </summary>
        public LinearRing Ring(Polyline p)
        {
            CoordinateList coords = Coordinates(p);
            coords.Add(coords.First());
            LinearRing ring = new LinearRing(coords.ToArray());
            return ring;
        }

        public LinearRing Ring(Polyline3d p, Transaction tr)
        {
            CoordinateList coords = Coordinates(p, tr);
            coords.Add(coords.First());
            LinearRing ring = new LinearRing(coords.ToArray());
            return ring;
        }

        /// <summary>
        /// Appends the closing coordinate to the caller's list itself, so the list passed in grows
        /// by one.
        /// </summary>
        public LinearRing Ring(CoordinateList coords)
        {
            coords.Add(coords.First());
            LinearRing ring = new LinearRing(coords.ToArray());
            return ring;
        }

        /// <summary>
        /// Reads vertices by index and ignores bulges, so arc segments become straight chords.
        /// </summary>
        public CoordinateList Coordinates(Polyline p)
        {
            CoordinateList coords = new CoordinateList();
            for (int i = 0; i < p.NumberOfVertices; i++)
            {
                Point3d p3d = p.GetPoint3dAt(i);
                double x = p3d.X;
                double y = p3d.Y;
                CoordinatesUnificator.Unify(ref x, ref y);
                coords.Add(new CoordinateZ(x, y, p3d.Z));
            }

            return coords;
        }

        /// <summary>
        /// A Polyline3d enumerates the ObjectIds of its vertex objects; each is opened through the
        /// caller's transaction, in enumeration order.
        /// </summary>
        public CoordinateList Coordinates(Polyline3d p, Transaction tr)
        {
            CoordinateList coords = new CoordinateList();
            foreach (ObjectId item in p)
            {
                PolylineVertex3d vertex = tr.GetObject(item, OpenMode.ForRead) as PolylineVertex3d;
                Point3d p3d = vertex.Position;
                double x = p3d.X;
                double y = p3d.Y;
                CoordinatesUnificator.Unify(ref x, ref y);
                coords.Add(new CoordinateZ(x, y, p3d.Z));
            }

            return coords;
        }

        public GeometryBase Line(Polyline p)
        {
            CoordinateList coords = Coordinates(p);
            return base.Line(coords);
        }

        public GeometryBase Line(Point3d sp, Point3d ep)
        {
            CoordinateList coords = new CoordinateList();
            double startPointX = sp.X;
            double startPointY = sp.Y;
            CoordinatesUnificator.Unify(ref startPointX, ref startPointY);
            coords.Add(new CoordinateZ(startPointX, startPointY, sp.Z));
            double endPointX = ep.X;
            double endPointY = ep.Y;
            CoordinatesUnificator.Unify(ref endPointX, ref endPointY);
            coords.Add(new CoordinateZ(endPointX, endPointY, ep.Z));
            return base.Line(coords);
        }

        /// <summary>
        /// Takes only the first Polyline of the block definition, and null when there is none. It
        /// always builds a surface, unlike Boundary, which also checks for circles and open lines.
        /// </summary>
        internal GeometryBase BoundaryFromBlock(BlockReference reference, Transaction tr)
        {
            Polyline boundary = GetBoundaryFromBlock(reference, tr);
            if (boundary is null) { return null; }

            using (Polyline placed = Placed(boundary, reference))
                return Surface(placed);
        }

        /// <summary>
        /// A copy of a polyline of a block's definition, where the block stands: the definition
        /// holds it in block space, and the reference's transform places it. Null gives null; the
        /// caller disposes the copy.
        /// </summary>
        internal Polyline Placed(Polyline inBlock, BlockReference reference)
        {
            if (inBlock is null) { return null; }
            Polyline placed = (Polyline)inBlock.Clone();
            placed.TransformBy(reference.BlockTransform);
            return placed;
        }

        /// <summary>
        /// Returns the polyline in block coordinates, not placed; callers pass it through Placed.
        /// It is opened in tr, so it is usable only while tr is open.
        /// </summary>
        internal Polyline GetBoundaryFromBlock(BlockReference reference, Transaction tr)
        {
            var bTR = tr.GetObject(reference.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
            ObjectIdCollection ids = new Entities(bTR.GetEnumerator()).Filter(typeof(Polyline), tr);
            if (ids.Count < 1) { return null; }

            Polyline boundary = tr.GetObject(ids[0], OpenMode.ForRead) as Polyline;
            return boundary;
        }

        /// <summary>
        /// Chooses the kind from the shape: a two-bulge circle gives a sampled polygon, an open
        /// polyline gives a line, and a closed one gives a surface. Entity types other than the
        /// three handled give null.
        /// </summary>
        internal GeometryBase Boundary(Entity e, Transaction tr)
        {
            if (e is BlockReference)
            {
                BlockReference reference = e as BlockReference;
                var bTR = tr.GetObject(reference.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                ObjectIdCollection ids = new Entities(bTR.GetEnumerator()).Filter(typeof(Polyline), tr);
                if (ids.Count < 1) { return null; }

                Polyline boundary = tr.GetObject(ids[0], OpenMode.ForRead) as Polyline;
                if (boundary is null) { return null; }

                // The using disposes only the placed clone; the definition's polyline stays with
                // the transaction.
                using (boundary = Placed(boundary, reference))
                {
                    if (IsCircle(boundary)) { return Circle(boundary); }
                    if (!IsClosedPolyline(boundary)) { return Curve(boundary); }

                    return Surface(boundary);
                }
            }
            else if (e is Polyline)
            {
                Polyline boundary = e as Polyline;
                if (boundary is null) { return null; }

                if (IsCircle(boundary)) { return Circle(boundary); }
                if (!IsClosedPolyline(boundary)) { return Curve(boundary); }

                return Surface(boundary);
            }
            else if (e is Polyline3d)
            {
                var p = e as Polyline3d;
                if (p is null) { return null; }
                // 3D polylines get no circle check, only open or closed.
                if (!IsClosedPolyline(p, tr)) { return Curve(p, tr); }

                return Surface(p, tr);
            }

            return null;
        }

        /// <summary>
        /// A polyline is closed when its Closed flag is set, or when its first and last vertices
        /// lie within 0.0001. Fewer than two vertices never count as closed.
        /// </summary>
        private bool IsClosedPolyline(Polyline p)
        {
            if (p.NumberOfVertices < 2)
                return false;

            if (p.Closed)
                return true;

            Point3d firstVertex = p.GetPoint3dAt(0);
            Point3d lastVertex = p.GetPoint3dAt(p.NumberOfVertices - 1);
            return firstVertex.DistanceTo(lastVertex) < 0.0001;
        }

        private bool IsClosedPolyline(Polyline3d p, Transaction tr)
        {
            // An end parameter below 2 counts as open, before the Closed flag or the end points
            // are checked.
            if (p.EndParam < 2)
                return false;

            if (p.Closed)
                return true;

            Point3d firstVertex = p.StartPoint;
            Point3d lastVertex = p.EndPoint;
            return firstVertex.DistanceTo(lastVertex) < 0.0001;
        }

        /// <summary>
        /// Two vertices that both have bulge 1 form two half-circle arcs, a full circle; bulges are
        /// compared within 1e-9, so a bulge of -1 does not match.
        /// </summary>
        private bool IsCircle(Polyline boundary)
        {
            if (boundary.NumberOfVertices != 2)
                return false;

            if (Math.Abs(boundary.GetBulgeAt(0) - 1) > 1e-9)
                return false;

            if (Math.Abs(boundary.GetBulgeAt(1) - 1) > 1e-9)
                return false;

            return true;
        }

        /// <summary>
        /// Open polylines become line geometry built from the straight vertex list.
        /// </summary>
        public GeometryBase Curve(Polyline p)
        {
            CoordinateList coords = Coordinates(p);
            return base.Line(coords);
        }

        public GeometryBase Curve(Polyline3d p, Transaction tr)
        {
            CoordinateList coords = Coordinates(p, tr);
            return base.Line(coords);
        }

        public GeometryBase Surface(CoordinateList coords)
        {
            return base.Surface(Ring(coords));
        }

        /// <summary>
        /// Tworzy powierzchnię spadu na podstawie Entity (BlockReference)
        /// </summary>
        public GeometryBase Slope(Entity e, Transaction tr)
        {
            // The top and bottom marker polylines are found in the block definition, then both are
            // placed by the block transform before joining.
            BlockReference reference = e as BlockReference;
            if (reference is null) { return null; }

            BlockTableRecord bTR = tr.GetObject(reference.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
            Polyline Top = new RenneVio.BDOT500.DeSlopeTopMarker().FindIn(bTR, tr);
            Polyline Bottom = new RenneVio.BDOT500.DeSlopeBottomMarker().FindIn(bTR, tr);

            using (Polyline top = Placed(Top, reference))
            using (Polyline bottom = Placed(Bottom, reference))
                return Slope(top, bottom, tr);
        }

        /// <summary>
        /// Builds one ring: top vertices in order, then bottom vertices ordered so that the walk
        /// continues from the top's end. A bottom vertex that coincides (within 0.00001) with a top
        /// end is dropped so that it is not listed twice.
        /// </summary>
        public GeometryBase Slope(Polyline Top, Polyline Bottom, Transaction tr)
        {
            CoordinateList topCoords = Coordinates(Top);
            CoordinateList bottomCoords = Coordinates(Bottom);
            CoordinateList slopeCoords = new CoordinateList();

            slopeCoords.AddRange(topCoords);

            Coordinate topStart = topCoords.GetCoordinate(0);
            Coordinate topEnd = topCoords.GetCoordinate(topCoords.Count - 1);

            Coordinate bottomStart = bottomCoords.GetCoordinate(0);
            Coordinate bottomEnd = bottomCoords.GetCoordinate(bottomCoords.Count - 1);

            double distTopStartToBottomStart = topStart.Distance(bottomStart);
            double distTopStartToBottomEnd = topStart.Distance(bottomEnd);
            double distTopEndToBottomStart = topEnd.Distance(bottomStart);
            double distTopEndToBottomEnd = topEnd.Distance(bottomEnd);

            bool needReverse = false;

            // Example: top A→B and bottom C→B share B, so B is dropped from the bottom and the
            // rest is reversed, walking from B's neighbour back to C.
            if (distTopEndToBottomEnd < 0.00001)
            {
                bottomCoords.RemoveAt(bottomCoords.Count - 1);
                needReverse = true;
            }

            // A bottom line that starts where the top ends already runs the right way; only its
            // shared first point goes.
            if (distTopEndToBottomStart < 0.00001)
            {
                bottomCoords.RemoveAt(0);
            }

            // A bottom line starting at the top's start is trimmed and reversed so that it ends
            // beside the top's start; one ending there is already in order.
            if (distTopStartToBottomStart < 0.00001)
            {
                bottomCoords.RemoveAt(0);
                needReverse = true;
            }
            else if (distTopStartToBottomEnd < 0.00001)
            {
                bottomCoords.RemoveAt(bottomCoords.Count - 1);
            }

            // Lines that do not touch are joined at their nearer ends, so a bottom line drawn the
            // same way as the top is walked back.
            bool touching = new[] { distTopStartToBottomStart, distTopStartToBottomEnd, distTopEndToBottomStart, distTopEndToBottomEnd }.Min() < 0.00001;
            // Example: top (0,0)-(10,0) and bottom (0,5)-(10,5) do not touch; top end to bottom
            // end is 5, against about 11.18 to bottom start, so the bottom is reversed and the
            // ring is (0,0),(10,0),(10,5),(0,5),(0,0).
            if (!touching && distTopEndToBottomEnd < distTopEndToBottomStart) { needReverse = true; }

            if (needReverse) { bottomCoords.Reverse(); }

            for (int i = 0; i < bottomCoords.Count; i++)
            {
                slopeCoords.Add(bottomCoords[i]);
            }

            // Surface(CoordinateList) appends the closing copy of the first top vertex.
            return Surface(slopeCoords);
        }

        public GeometryBase Slope(ObjectId Top, ObjectId Bottom, Transaction tr)
        {
            // The lines are read after the block join has erased them, so erased ones are opened too.
            var slopeTopLine = tr.GetObject(Top, OpenMode.ForRead, true) as Polyline;
            var slopeBottomLine = tr.GetObject(Bottom, OpenMode.ForRead, true) as Polyline;

            return Slope(slopeTopLine, slopeBottomLine, tr);
        }
        #endregion
    }
}
