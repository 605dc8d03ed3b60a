/*
 * Draws a group of lamp points from a MultiPoint. Each point gets its own block reference from
 * PointDef. DrawAdditions adds one symbol block from SymbolDef at the group's centre, turned by
 * rotation. The centre and the rotation both come from calItemsCenter, so they agree on the same
 * point set. Every inserted reference goes into the current space and is recorded in _items.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using System;
using RenneVio.services.CRC;
using RenneVio.services.Drawers;
using ZWLibrary;
using ZwSoft.ZwCAD.ApplicationServices.Core;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    internal abstract class LatarniaSketch : MultiPointSketch
    {
        /// <summary>
        /// Subclasses supply both block definitions. A null ObjectId from either one makes the
        /// matching draw step return NotApplicable before anything is inserted.
        /// </summary>
        protected abstract ObjectId SymbolDef();
        protected abstract ObjectId PointDef();
        public LatarniaSketch(MultiPoint mp, Transaction tr) : base(mp, tr) { }
        /// <summary>
        /// na podstawie obliczonych centrów poszczególnych OT, algorytm oblicza centroid
        /// algorytm obsługuje więćej niż 2 punkty, ale z założenia powinny leżeć na jednej linii front, a raczej tylko 2. 
        /// przy więcej niż dwóch punktach system jest raczej uogólniony
        /// </summary>
        /// <returns></returns>
        ZwSoft.ZwCAD.Geometry.Point3d calItemsCenter()
        {
         
            var points = (geometry as MultiPoint).Points;
            double x = 0;
            double y = 0;

            var n = points.Count;
            // One point is its own centre, and two points give their midpoint: (0,0) and (4,2)
            // give (2,1).
            if(n == 1)
            {
                x = points[0].Geometry.X;
                y = points[0].Geometry.Y;
            }else if(n == 2)
            {
                x = points[0].Geometry.X + (points[1].Geometry.X - points[0].Geometry.X) * 0.5;
                y = points[0].Geometry.Y + (points[1].Geometry.Y - points[0].Geometry.Y) * 0.5;
            }
            else
            {
                // Three or more points are taken in list order as polygon vertices for the
                // shoelace centroid. For the square (0,0),(2,0),(2,2),(0,2) the cross terms sum to
                // 8, so a = 4. The x and y sums are both 24, and 24 / (6·4) gives (1,1).
                double area = 0;
                for (int i = 0; i < n; i++)
                {
                    var p1 = points[i];
                    var p2 = points[(i + 1) % n];
                    double cross = p1.Geometry.X * p2.Geometry.Y - p2.Geometry.X * p1.Geometry.Y;
                    area += cross;
                    x += (p1.Geometry.X + p2.Geometry.X) * cross;
                    y += (p1.Geometry.Y + p2.Geometry.Y) * cross;
                }
                var a = area * 0.5;
                // Zero signed area, as with collinear points (0,0),(1,0),(2,0), would mean
                // dividing by zero. The plain mean is used instead, giving (1,0) for that example.
                if (a == 0)
                {
                    x = 0;
                    y = 0;
                    foreach (var p in points)
                    {
                        x += p.Geometry.X;
                        y += p.Geometry.Y;
                    }
                    x /= n;
                    y /= n;
                }
                else
                {
                    // Dividing by the signed area cancels its sign, so clockwise and
                    // counter-clockwise point order give the same centre.
                    x /= 6.0 * a;
                    y /= 6.0 * a;
                }
            }
            
            // The centre is computed from raw model X/Y and only then converted, with the same
            // CoordinatesUnificator conversion DrawPointItem applies to each point.
            return CoordinatesUnificator.Get(new NetTopologySuite.Geometries.Point(x, y));
        }
        protected override ErrorStatus DrawAdditions()
        {
            var pt = calItemsCenter();
            var insertionPoint = pt;
            var blockDef = SymbolDef();
            if (blockDef.IsNull) return ErrorStatus.NotApplicable;
            var point = new BlockReference(insertionPoint, blockDef);
            var inserter = new BlockInserter(point, space, tr);

            var ret = inserter.Insert();
            if (ret != ErrorStatus.OK) return ret;

            // The rotation is applied after insertion and about the reference's own position, so
            // the symbol stays on the centre while it turns.
            point.TransformBy(Matrix3d.Rotation(rotation, Vector3d.ZAxis, point.Position));

            _items.Add(point.Id);

            return ErrorStatus.OK;
        }
        protected override ErrorStatus DrawPointItem(global::BDOT500.DataModel.Geometry.Point mp)
        {
            var insertionPoint = CoordinatesUnificator.Get(mp.Geometry);
            var blockDef = PointDef();
            if (blockDef.IsNull) return ErrorStatus.NotApplicable;
            var point = new BlockReference(insertionPoint, blockDef);
            var inserter = new BlockInserter(point, space, tr);

            var ret = inserter.Insert();
            if (ret != ErrorStatus.OK) return ret;

            _items.Add(point.Id);

            return ErrorStatus.OK;
        }
        protected ObjectId space => Application.DocumentManager.MdiActiveDocument.Editor.Document.Database.CurrentSpaceId;
        /// <summary>
        /// oblicza rotację względem pierwszego punktu na podstawie atan2(y,x) z odp. przenesionym układem rzędnych
        /// </summary>
        public double rotation
        {
            get
            {
                var points = mp.Points;
                // With fewer than two points there is no direction, so the symbol is left
                // unrotated.
                if (points.Count < 2) return 0.0;
                var center = calItemsCenter();
                var p = CoordinatesUnificator.Get(points[0].Geometry);
                // The direction from the first point to the centre is turned 90° about Z. For
                // points (0,0) and (2,0) the centre is (1,0), and the direction (1,0) becomes
                // (0,1), perpendicular to the line through the points.
                var dir = (center - p).RotateBy(0.5 * Math.PI, Vector3d.ZAxis);
                return Library.UIMath.Atan(dir.Y, dir.X);
            }
        }
    }
}
