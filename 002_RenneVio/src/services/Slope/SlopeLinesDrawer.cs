/*
 * Draws slope tick lines between two curves: walking along the top curve by steps from an
 * ISlopeStepCalculator, it draws at each point a polyline toward the bottom curve, alternating
 * full and half length, and adds a final line at the top's end. Each line ends at the nearest
 * crossing with the bottom, cut short where it first meets a line already drawn. Ids of the drawn
 * lines gather in Lines, which ItemsCount reports; Evaluate simply runs Draw in the transaction
 * given to the base class.
 */
using System;
using RenneVio.services.Slope;
using ZWLibrary;

using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services.Slope
{
    /// <summary>
    /// Genertuje zbiór linii opisujący nasyp/skarpę.
    /// </summary>
    public class SlopeLinesDrawer : Drawable, ISlopeLinesProvider
    {
        ObjectId Top;
        ObjectId Bottom;

        ISlopeStepCalculator _steper;

        public ObjectIdCollection Lines { get; } = new ObjectIdCollection();

        Curve _top;
        Curve _bottom;

        public SlopeLinesDrawer(ObjectId Top, ObjectId Bottom, Transaction tr, ISlopeStepCalculator stepCalculator) : base(tr)
        {
            this.Top = Top;
            this.Bottom = Bottom;
            _steper = stepCalculator;
        }

        double Step => _steper.Get();

        public override ErrorStatus Draw()
        {
            _top = Tr.GetObject(Top, OpenMode.ForRead) as Curve;
            if (_top == null) return ErrorStatus.InvalidInput;
            _bottom = Tr.GetObject(Bottom, OpenMode.ForRead) as Curve;
            if (_bottom == null) return ErrorStatus.InvalidInput;
            double dist = 0;
            // d2 is the top curve's full length: with length 10 and step 3, lines start at 0, 3, 6
            // and 9 as full, half, full, half, and the loop then exits at 12 with a full line
            // drawn at the end point.
            double d2 = _top.GetDistanceAtParameter(_top.EndParam);
            bool fullLine = true;
            ErrorStatus res;
            // New lines go into the block that owns the top curve, so they land in the same space
            // as the source curves.
            BlockTableRecord space = Tr.GetObject(_top.BlockId, OpenMode.ForWrite) as BlockTableRecord;
            // A step of zero or less stops the drawing with InvalidInput.
            while (dist < d2)
            {
                Point3d p1 = _top.GetPointAtDist(dist);

                res = drawLine(p1, fullLine, space);
                if (res != ErrorStatus.OK) return res;

                double step = Step;
                if (step <= 0) return ErrorStatus.InvalidInput;
                dist += step;
                fullLine = !fullLine;
            }

            Point3d pz = _top.GetPointAtParameter(_top.EndParam);
            res = drawLine(pz, fullLine, space);
            if (res != ErrorStatus.OK) return res;
            return ErrorStatus.OK;
        }

        ErrorStatus drawLine(Point3d px, bool full, BlockTableRecord space)
        {
            Point3d pz = px;
            // The search direction is perpendicular to the top curve's tangent at px;
            // getBottomClosestPointTo extends it, so either sense can reach the bottom.
            Vector3d v1 = _top.GetFirstDerivative(px);
            v1 = v1.GetPerpendicularVector();
            Point3d p2 = getBottomClosestPointTo(px, v1);
            Vector3d v2 = p2 - pz;
            // A half line keeps the direction toward the bottom point but only half of its length.
            if (!full) v2 *= 0.5;
            ZwSoft.ZwCAD.DatabaseServices.Polyline p;
            ErrorStatus res = ZWDrawer.AddPolyline(px, px + v2, Tr, out p, space);
            if (res != ErrorStatus.OK) return res;
            Lines.Add(p.ObjectId);
            return res;
        }

        Point3d getBottomClosestPointTo(Point3d px, Vector3d dir)
        {
            ZwSoft.ZwCAD.DatabaseServices.Line l = new ZwSoft.ZwCAD.DatabaseServices.Line(px, px + dir);
            ZwSoft.ZwCAD.Geometry.Point3dCollection points = new Point3dCollection();
            _bottom.IntersectWith(l, Intersect.ExtendArgument, points, System.IntPtr.Zero, System.IntPtr.Zero);
            // Among the crossings of the extended perpendicular with the bottom, the one nearest
            // px wins, each candidate first shortened to where it meets an earlier line; with no
            // crossing, the bottom's closest point to px is used.
            if (points.Count >0)
            {
                Point3d result = points[0];
                Point3d? lx = intersectWithOtherLines(px, result);
                if (lx.HasValue) result = lx.Value;
                for (int i = 1; i < points.Count; i++)
                {
                    if (px.DistanceTo(points[i]) < px.DistanceTo(result))
                    {
                        result = points[i];
                        lx = intersectWithOtherLines(px, result);
                        if (lx.HasValue) result = lx.Value;
                    }
                }
                return result;
            }
            else return _bottom.GetClosestPointTo(px, false);
        }

        /// <summary>
        /// Returns the first crossing found in Lines order, not the nearest one; OnBothOperands
        /// keeps it within the segment tx to bx and within the drawn line.
        /// </summary>
        Point3d? intersectWithOtherLines(Point3d tx, Point3d bx)
        {

            if (Lines.Count == 0) return null;
            foreach(ObjectId oid in Lines)
            {
                ZwSoft.ZwCAD.DatabaseServices.Line l = new ZwSoft.ZwCAD.DatabaseServices.Line(tx, bx);
                Curve crv = Tr.GetObject(oid, OpenMode.ForRead) as Curve;
                ZwSoft.ZwCAD.Geometry.Point3dCollection points = new Point3dCollection();
                l.IntersectWith(crv, Intersect.OnBothOperands,  points, System.IntPtr.Zero, System.IntPtr.Zero);
                if (points.Count > 0) return points[0];
            }

            return null;
        }

        public ErrorStatus Evaluate()
        {
            return Draw();
        }
        public override int ItemsCount()
        {
            return Lines.Count;
        }
    }
}
