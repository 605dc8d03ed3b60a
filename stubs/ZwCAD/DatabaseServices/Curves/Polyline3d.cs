// Part of the ZWCAD stand-in (stubs/ZwCAD): a plain replacement for the ZWCAD .NET API, which can't be had here.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    /// <summary>A 3D polyline of straight pieces; its vertices are objects of their own, owned by
    /// the polyline (enumerating the polyline gives their ids). Its parameter is the vertex number.</summary>
    public class Polyline3d : Curve, IEnumerable
    {
        List<PolylineVertex3d> vertices = new List<PolylineVertex3d>();
        bool closed;

        public Polyline3d() { }

        /// <summary>For the stand-in's own use (drawings read by the host).</summary>
        internal Polyline3d(IEnumerable<Point3d> points, bool closed)
        {
            vertices = points.Select(p => new PolylineVertex3d(p)).ToList();
            this.closed = closed;
        }

        public bool Closed { get => closed; set { db?.NoteWrite(this); closed = value; } }

        internal override bool IsClosedCurve => closed;

        internal override List<Seg> Segs()
        {
            int n = vertices.Count;
            if (n == 0) throw new Runtime.Exception(ErrorStatus.InvalidInput, "the polyline has no vertices");
            if (n == 1) return new List<Seg> { Seg.Line(vertices[0].Position, vertices[0].Position, 0, 0) };
            var segs = new List<Seg>();
            for (int i = 0; i < (closed ? n : n - 1); i++)
                segs.Add(Seg.Line(vertices[i].Position, vertices[(i + 1) % n].Position, i, i + 1));
            return segs;
        }

        /// <summary>The ids of the vertices; a vertex not yet in the polyline's database (new, or dropped
        /// by an aborted transaction) is added to it here.</summary>
        public IEnumerator GetEnumerator()
        {
            var ids = new List<ObjectId>();
            foreach (var v in vertices)
            {
                if (db != null && (v.db != db || db.Lookup(v.handle) != v))
                {
                    v.db = null; v.erased = false;
                    db.AddObject(v, ObjectId);
                }
                ids.Add(v.ObjectId);
            }
            return ids.GetEnumerator();
        }

        public override Extents3d GeometricExtents
            => vertices.Count == 0 ? throw new Runtime.Exception(ErrorStatus.InvalidExtents) : base.GeometricExtents;

        public override void TransformBy(Matrix3d transform)
        {
            db?.NoteWrite(this);
            foreach (var v in vertices) v.TransformBy(transform);
        }

        /// <summary>Saved state for rollback: the same vertex objects (each keeps its own saved state).</summary>
        protected internal override DBObject CloneData()
        {
            var c = (Polyline3d)base.CloneData();
            c.vertices = new List<PolylineVertex3d>(vertices);
            return c;
        }

        /// <summary>A copy outside the database, with vertices of its own.</summary>
        public override object Clone()
        {
            var c = (Polyline3d)base.Clone();
            c.vertices = vertices.Select(v => (PolylineVertex3d)v.Clone()).ToList();
            return c;
        }

        protected internal override string DumpGeometry()
            => (closed ? "closed" : "open") + string.Concat(vertices.Select(v => " " + v.Position));
    }

    /// <summary>A vertex of a polyline.</summary>
    public abstract class Vertex : Entity { }

    public class PolylineVertex3d : Vertex
    {
        Point3d position;

        public PolylineVertex3d() { }
        public PolylineVertex3d(Point3d position) { this.position = position; }

        public Point3d Position => position;

        public override void TransformBy(Matrix3d transform)
        {
            db?.NoteWrite(this);
            position = transform.Apply(position);
        }

        public override Extents3d GeometricExtents => new Extents3d(position, position);

        protected internal override string DumpGeometry() => "at " + position;
    }
}
