// Part of the ZWCAD stand-in (stubs/ZwCAD): a plain replacement for the ZWCAD .NET API, which can't be had here.
using System;
using System.Collections.Generic;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    /// <summary>A circular arc in the XY plane, counter-clockwise from the start angle to the end
    /// angle; its parameter is the angle.</summary>
    public class Arc : Curve
    {
        Point3d center;
        double radius, startAngle, endAngle;

        public Arc() { }
        public Arc(Point3d center, double radius, double startAngle, double endAngle)
        {
            this.center = center; this.radius = radius;
            this.startAngle = Seg.Norm(startAngle); this.endAngle = Seg.Norm(endAngle);
        }

        double Sweep { get { double s = Seg.Norm(endAngle - startAngle); return s == 0 ? 2 * Math.PI : s; } }

        internal override List<Seg> Segs() => new List<Seg> { Seg.Arc(center, radius, startAngle, Sweep, startAngle, startAngle + Sweep) };

        public override void TransformBy(Matrix3d transform)
        {
            db?.NoteWrite(this);
            var s = Segs()[0].TransformBy(transform);
            center = s.C; radius = s.R;
            // a mirror turns the arc round: it then runs counter-clockwise from the image of the end
            Point3d from = transform.MirrorsXY ? s.B : s.A, to = transform.MirrorsXY ? s.A : s.B;
            startAngle = Seg.Norm(Math.Atan2(from.Y - center.Y, from.X - center.X));
            endAngle = Seg.Norm(Math.Atan2(to.Y - center.Y, to.X - center.X));
        }

        public override DBObjectCollection GetOffsetCurves(double offsetDist)
        {
            if (radius + offsetDist <= 0) throw new Runtime.Exception(ErrorStatus.InvalidInput, "offset beyond the arc's centre");
            var copy = (Arc)Clone();
            copy.radius = radius + offsetDist;
            return new DBObjectCollection { copy };
        }

        protected internal override string DumpGeometry()
            => "centre " + center + " radius " + Tol.F(radius) + " angles " + Tol.F(startAngle * 180 / Math.PI) + ".." + Tol.F(endAngle * 180 / Math.PI);
    }
}
