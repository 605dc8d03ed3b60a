// Part of the ZWCAD stand-in (stubs/ZwCAD): a plain replacement for the ZWCAD .NET API, which can't be had here.
using System;
using System.Collections.Generic;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    /// <summary>A circle (taken in the XY plane); its parameter is the angle from the X axis.</summary>
    public class Circle : Curve
    {
        Point3d center;
        Vector3d normal = Vector3d.ZAxis;
        double radius;

        public Circle() { }
        public Circle(Point3d center, Vector3d normal, double radius) { this.center = center; this.normal = normal; this.radius = radius; }

        internal override List<Seg> Segs() => new List<Seg> { Seg.Arc(center, radius, 0, 2 * Math.PI, 0, 2 * Math.PI) };
        internal override bool IsClosedCurve => true;

        public override void TransformBy(Matrix3d transform)
        {
            db?.NoteWrite(this);
            center = transform.Apply(center);
            radius *= transform.ScaleFactor;
        }

        public override DBObjectCollection GetOffsetCurves(double offsetDist)
        {
            if (radius + offsetDist <= 0) throw new Runtime.Exception(ErrorStatus.InvalidInput, "offset beyond the circle's centre");
            var copy = (Circle)Clone();
            copy.radius = radius + offsetDist;
            return new DBObjectCollection { copy };
        }

        protected internal override string DumpGeometry() => "centre " + center + " radius " + Tol.F(radius);
    }
}
