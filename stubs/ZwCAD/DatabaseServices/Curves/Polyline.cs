// Part of the ZWCAD stand-in (stubs/ZwCAD): a plain replacement for the ZWCAD .NET API, which can't be had here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    /// <summary>A lightweight polyline: vertices in the XY plane at an elevation, each with the bulge
    /// (tan of a quarter of the arc's angle, counter-clockwise > 0) of the piece that starts there.
    /// Its parameter is the vertex number, plus the fraction of the piece after the vertex.</summary>
    public class Polyline : Curve
    {
        struct Vx { internal Point2d P; internal double Bulge, StartWidth, EndWidth; }

        List<Vx> vertices = new List<Vx>();
        bool closed, plinegen;
        double elevation;

        public Polyline() { }

        public int NumberOfVertices => vertices.Count;

        public bool Closed { get => closed; set { db?.NoteWrite(this); closed = value; } }

        /// <summary>Linetype pattern generated along the whole polyline rather than per piece.</summary>
        public bool Plinegen { get => plinegen; set { db?.NoteWrite(this); plinegen = value; } }

        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth)
        {
            db?.NoteWrite(this);
            vertices.Insert(index, new Vx { P = pt, Bulge = bulge, StartWidth = startWidth, EndWidth = endWidth });
        }

        public void RemoveVertexAt(int index)
        {
            db?.NoteWrite(this);
            vertices.RemoveAt(index);
        }

        public void SetPointAt(int index, Point2d pt)
        {
            db?.NoteWrite(this);
            var v = vertices[index]; v.P = pt; vertices[index] = v;
        }

        public Point2d GetPoint2dAt(int index) => vertices[index].P;
        public Point3d GetPoint3dAt(int index) => vertices[index].P.To3d(elevation);
        public double GetBulgeAt(int index) => vertices[index].Bulge;

        public void SetBulgeAt(int index, double bulge)
        {
            db?.NoteWrite(this);
            var v = vertices[index]; v.Bulge = bulge; vertices[index] = v;
        }

        /// <summary>The vertices, in order (ZWCAD's shortcut).</summary>
        public List<Point2d> Coordinates() => vertices.Select(v => v.P).ToList();

        internal override bool IsClosedCurve => closed;

        internal override List<Seg> Segs()
        {
            int n = vertices.Count;
            if (n == 0) throw new Runtime.Exception(ErrorStatus.InvalidInput, "the polyline has no vertices");
            if (n == 1) return new List<Seg> { Seg.Line(GetPoint3dAt(0), GetPoint3dAt(0), 0, 0) };
            var segs = new List<Seg>();
            for (int i = 0; i < (closed ? n : n - 1); i++)
                segs.Add(Seg.Bulged(vertices[i].P, vertices[(i + 1) % n].P, vertices[i].Bulge, elevation, i, i + 1));
            return segs;
        }

        public override Extents3d GeometricExtents
            => vertices.Count == 0 ? throw new Runtime.Exception(ErrorStatus.InvalidExtents) : base.GeometricExtents;

        public override void TransformBy(Matrix3d transform)
        {
            db?.NoteWrite(this);
            bool mirror = transform.MirrorsXY;
            double scale = transform.ScaleFactor;
            for (int i = 0; i < vertices.Count; i++)
            {
                Point3d p = transform.Apply(GetPoint3dAt(i));
                var v = vertices[i];
                v.P = new Point2d(p.X, p.Y);
                if (mirror) v.Bulge = -v.Bulge;
                v.StartWidth *= scale; v.EndWidth *= scale;
                vertices[i] = v;
            }
            elevation = transform.Apply(new Point3d(0, 0, elevation)).Z;
        }

        /// <summary>The polyline moved sideways by offsetDist (positive: to the right of its direction);
        /// each piece is moved (an arc keeps its centre) and neighbours are joined where they cross.</summary>
        public override DBObjectCollection GetOffsetCurves(double offsetDist)
        {
            var segs = Segs().Where(s => s.Length > 1e-12).ToList();
            if (segs.Count == 0) throw new Runtime.Exception(ErrorStatus.InvalidInput, "nothing to offset");
            var src = segs.Select(s => s.Copy()).ToList();
            foreach (var s in segs)
            {
                if (s.IsArc)
                {
                    // a counter-clockwise arc has its centre on the left, so right means a larger radius
                    s.R += s.Sweep > 0 ? offsetDist : -offsetDist;
                    if (s.R <= 1e-12) throw new Runtime.Exception(ErrorStatus.InvalidInput, "offset beyond an arc's centre");
                    s.A = s.OnCircle(s.A0); s.B = s.OnCircle(s.A0 + s.Sweep);
                }
                else
                {
                    Vector3d d = s.B - s.A;
                    var right = new Vector3d(d.Y, -d.X, 0).GetNormal() * offsetDist;
                    s.A += right; s.B += right;
                }
            }
            int m = segs.Count;
            for (int i = 0; i < (closed ? m : m - 1); i++)
            {
                Seg a = segs[i], b = segs[(i + 1) % m];
                Point3d vertex = src[i].B;
                var crossings = a.Crossings(b).ToList();
                Point3d corner = crossings.Count > 0
                    ? crossings.OrderBy(p => p.DistanceTo(vertex)).First()
                    : a.B + (b.A - a.B) * 0.5;
                a.B = corner; b.A = corner;
            }
            var copy = (Polyline)Clone();
            copy.vertices = new List<Vx>();
            for (int i = 0; i < m; i++)
            {
                var v = vertices[(int)src[i].P0];
                copy.vertices.Add(new Vx { P = segs[i].A.As2D(), Bulge = ArcBulge(segs[i]), StartWidth = v.StartWidth, EndWidth = v.EndWidth });
            }
            if (!closed)
                copy.vertices.Add(new Vx { P = segs[m - 1].B.As2D(), StartWidth = vertices[vertices.Count - 1].StartWidth, EndWidth = vertices[vertices.Count - 1].EndWidth });
            return new DBObjectCollection { copy };
        }

        /// <summary>Bulge of an arc piece after its ends moved along its circle.</summary>
        static double ArcBulge(Seg s)
        {
            if (!s.IsArc) return 0;
            double a0 = Math.Atan2(s.A.Y - s.C.Y, s.A.X - s.C.X), a1 = Math.Atan2(s.B.Y - s.C.Y, s.B.X - s.C.X);
            double sweep = Seg.Norm((a1 - a0) * Math.Sign(s.Sweep)) * Math.Sign(s.Sweep);
            return Math.Tan(sweep / 4);
        }

        protected internal override DBObject CloneData()
        {
            var c = (Polyline)base.CloneData();
            c.vertices = new List<Vx>(vertices);
            return c;
        }

        protected internal override string DumpGeometry()
        {
            var sb = new StringBuilder(closed ? "closed" : "open");
            if (elevation != 0) sb.Append(" elevation " + Tol.F(elevation));
            foreach (var v in vertices)
            {
                sb.Append(' ').Append(v.P);
                if (v.Bulge != 0) sb.Append(" bulge " + Tol.F(v.Bulge));
            }
            return sb.ToString();
        }
    }
}
