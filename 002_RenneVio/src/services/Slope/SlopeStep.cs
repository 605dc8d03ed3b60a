/*
 * Supplies the spacing for slope lines in three ways: a fixed value, half the distance between the
 * first points of a polygon's outer and inner rings, or half the average perpendicular gap between
 * a top and a bottom curve. The curve-based calculator opens both curves when built, measures on
 * the first Get and keeps the result for later calls.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;

using RenneVio.services.Slope;
using Exception = System.Exception;

namespace RenneVio.services.Slope
{
    class FixedSlopeStepCalculator : ISlopeStepCalculator
    {

        double distance;
        public FixedSlopeStepCalculator(double dist)
        {
            distance = dist;
        }

        /// <summary>
        /// Returns the constructor value unchanged; SlopeLinesDrawer stops with InvalidInput when
        /// it is zero or less.
        /// </summary>
        public double Get()
        {
            return distance;
        }
    }

    class SlopeCalculatorByInternalAndExternalLoop : ISlopeStepCalculator
    {
        Polygon polygon;
        public SlopeCalculatorByInternalAndExternalLoop(Polygon poly)
        {
            polygon = poly;

        }

        public double Get()
        {
            // Only the first point of each ring counts: an exterior starting at (0,0) and an
            // interior starting at (4,3) give 5 * 0.5 = 2.5, whatever the rest of the rings look
            // like.
            NetTopologySuite.Geometries.Coordinate cx = polygon.interior.Coordinates[0];
            return polygon.exterior.Coordinates[0].Distance(cx) * 0.5;
        }
    }

    /// <summary>
    /// Oblicza odległość między liniami opisującymi nasyp od dołu i od góry.
    /// </summary>
    class SlopeStepCalculator : ISlopeStepCalculator
    {
        ZwSoft.ZwCAD.DatabaseServices.Curve top;
        ZwSoft.ZwCAD.DatabaseServices.Curve bottom;

        ZwSoft.ZwCAD.DatabaseServices.Transaction tr;

        /// <summary>
        /// Cached result: once above 0.001 it is returned without measuring again, while a smaller
        /// value is measured anew on each call.
        /// </summary>
        double _step;

        public SlopeStepCalculator(ZwSoft.ZwCAD.DatabaseServices.ObjectId top, ZwSoft.ZwCAD.DatabaseServices.ObjectId bottom, ZwSoft.ZwCAD.DatabaseServices.Transaction tr)
        {
            // The curves are opened here, so the transaction must be open when the calculator is
            // built; an id of an object that is not a curve leaves the field null, and Get then
            // throws NotInitializedYetException.
            this.top = tr.GetObject(top, ZwSoft.ZwCAD.DatabaseServices.OpenMode.ForRead) as ZwSoft.ZwCAD.DatabaseServices.Curve;
            this.bottom = tr.GetObject(bottom, ZwSoft.ZwCAD.DatabaseServices.OpenMode.ForRead) as ZwSoft.ZwCAD.DatabaseServices.Curve;
            this.tr = tr;
        }

        public double Get()
        {
            if (_step > 0.001) return _step;
            if (top == null) throw new ZWLibrary.NotInitializedYetException();
            if (bottom == null) throw new ZWLibrary.NotInitializedYetException();
            double step = distance(top, bottom);
            // When measuring from the top's vertices gives under 0.01, the bottom's vertices are
            // measured toward the top instead; an average of 4 either way gives a step of 2.
            if (step < 0.01) { step = distance(bottom, top); }
            _step = step * 0.5;
            return _step;
        }

        //Calculate distance between top line and bottom line.
        double distance(ZwSoft.ZwCAD.DatabaseServices.Curve c1, ZwSoft.ZwCAD.DatabaseServices.Curve c2)
        {
            ZwSoft.ZwCAD.Geometry.Point3dCollection coordinats = Coordinates(c1);
            double dist = 0;
            foreach (ZwSoft.ZwCAD.Geometry.Point3d vertix in coordinats)
            {
                // At each vertex of c1, a line perpendicular to c1's tangent is extended both
                // ways, and its crossing with c2 nearest to the vertex gives that vertex's
                // distance.
                ZwSoft.ZwCAD.Geometry.Vector3d d1 = c1.GetFirstDerivative(vertix);
                ZwSoft.ZwCAD.Geometry.Vector3d d2 = d1.GetPerpendicularVector();
                ZwSoft.ZwCAD.DatabaseServices.Line l = new ZwSoft.ZwCAD.DatabaseServices.Line(vertix, vertix + d2);
                ZwSoft.ZwCAD.Geometry.Point3dCollection intersections = new ZwSoft.ZwCAD.Geometry.Point3dCollection();
                c2.IntersectWith(l, ZwSoft.ZwCAD.DatabaseServices.Intersect.ExtendBoth, intersections, System.IntPtr.Zero, System.IntPtr.Zero);
                if (intersections.Count != 0)
                {
                    ZwSoft.ZwCAD.Geometry.Point3d px = intersections[0];
                    double closest = vertix.DistanceTo(px);
                    for (int i = 1; i < intersections.Count; i++)
                    {
                        if (vertix.DistanceTo(intersections[i]) < closest)
                        {
                            px = intersections[i];
                            closest = vertix.DistanceTo(px);
                        }
                    }

                    double adx = vertix.DistanceTo(px);
                    // Three vertices measuring 4, 6 and no crossing average to 10 / 3, about 3.33.
                    dist += adx;
                }
            }
            // Vertices without a crossing add nothing but still count in the divisor, which lowers
            // the average; a curve that is neither a line nor a polyline gives no vertices and so
            // 0.
            if (coordinats.Count == 0) return 0;
            return dist / coordinats.Count;
        }

        ZwSoft.ZwCAD.Geometry.Point3dCollection Coordinates(ZwSoft.ZwCAD.DatabaseServices.Curve curve)
        {
            ZwSoft.ZwCAD.Geometry.Point3dCollection result = new ZwSoft.ZwCAD.Geometry.Point3dCollection();
            if (curve is ZwSoft.ZwCAD.DatabaseServices.Line)
            {
                ZwSoft.ZwCAD.DatabaseServices.Line l = curve as ZwSoft.ZwCAD.DatabaseServices.Line;
                result.Add(l.StartPoint);
                result.Add(l.EndPoint);
            }
            else
            if (curve is ZwSoft.ZwCAD.DatabaseServices.Polyline)
            {
                ZwSoft.ZwCAD.DatabaseServices.Polyline p = curve as ZwSoft.ZwCAD.DatabaseServices.Polyline;
                for (int i = 0; i < p.NumberOfVertices; i++)
                {
                    result.Add(p.GetPoint3dAt(i));
                }
            }

            return result;
        }
    }
}
