/*
 * Circle jig in two clicks: the first fixes the centre by placing the block reference and the
 * second ends the sketch. Between them the cursor distance sets the radius.
 */
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using Library;
using System.Collections.Generic;
using ZWLibrary;

namespace RenneVio.services
{
    class JigCircle : JigSketch
    {
        double minR;
        double R;
        public JigCircle(BlockReference reference, BlockTableRecord def, ref Transaction tr, ITextProvider ts, double minR) : base(reference, def, ref tr, ts)
        {
            // A radius of 1 is drawn before any distance has been measured.
            this.R = 1;
            this.minR = minR;
        }

        protected override void PointClicked()
        {
            if (!IsPlaced)
            {
                IsPlaced = true;
            }
            else
            {
                IsComplete = true;
            }
        }

        protected override void Sketch()
        {
            var points = new List<Point2d>();

            // The radius never drops below minR: with minR 2 and the cursor 0.5 away, the circle
            // is drawn with radius 2.
            var _R = minR > R ? minR : R;

            points.Add(new Point2d(-_R,0));
            points.Add(new Point2d(_R, 0));
            var res = ZWDrawer.AddPolyline(points, tr, out Polyline pl, def);
            pl.ColorIndex = 0;
            pl.Closed = true;
            pl.LineWeight = LineWeight.ByBlock;

            // Bulge 1 turns each of the two segments into a semicircle, so the closed two-vertex
            // polyline is a full circle of radius _R around the block origin.
            var bulge = 1;
            pl.SetBulgeAt(0, bulge);
            pl.SetBulgeAt(1, bulge);
            
        }
        protected override bool Update()
        {
            var ref1 = Entity as BlockReference;
            if (!IsPlaced)
            {
                ref1.Position = _px;
                return true;
            }

            R = ref1.Position.DistanceTo(_px);
            this.clearTmp();
            this.Sketch();

            return true;
        }
    }
}
