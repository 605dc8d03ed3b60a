// Part of the ZWCAD stand-in (stubs/ZwCAD): a plain replacement for the ZWCAD .NET API, which can't be had here.
using System.Collections.Generic;
using ZwSoft.ZwCAD.Geometry;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    /// <summary>A straight line; its parameter is the distance from the start point.</summary>
    public class Line : Curve
    {
        Point3d start, end;

        public Line() { }
        public Line(Point3d pointer1, Point3d pointer2) { start = pointer1; end = pointer2; }

        public new Point3d StartPoint { get => start; set { db?.NoteWrite(this); start = value; } }
        public new Point3d EndPoint { get => end; set { db?.NoteWrite(this); end = value; } }

        internal override List<Seg> Segs() => new List<Seg> { Seg.Line(start, end, 0, start.DistanceTo(end)) };

        public override void TransformBy(Matrix3d transform)
        {
            db?.NoteWrite(this);
            start = transform.Apply(start);
            end = transform.Apply(end);
        }

        public override DBObjectCollection GetOffsetCurves(double offsetDist)
        {
            Vector3d d = end - start;
            var right = new Vector3d(d.Y, -d.X, 0).GetNormal() * offsetDist;
            var copy = (Line)Clone();
            copy.start = start + right;
            copy.end = end + right;
            return new DBObjectCollection { copy };
        }

        protected internal override string DumpGeometry() => "from " + start + " to " + end;
    }
}
