// Part of the ZWCAD stand-in (stubs/ZwCAD): a plain replacement for the ZWCAD .NET API, which can't be had here.
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    /// <summary>A multiline: a path of vertices drawn with the lines of an mline style.</summary>
    public class Mline : Entity
    {
        List<Point3d> vertices = new List<Point3d>();
        ObjectId style;

        public Mline() { }

        public ObjectId Style { get => style; set { db?.NoteWrite(this); style = value; } }

        public void AppendSegment(Point3d newVertex)
        {
            db?.NoteWrite(this);
            vertices.Add(newVertex);
        }

        public override void TransformBy(Matrix3d transform)
        {
            db?.NoteWrite(this);
            vertices = vertices.Select(transform.Apply).ToList();
        }

        public override Extents3d GeometricExtents
        {
            get
            {
                if (vertices.Count == 0) throw new Runtime.Exception(ErrorStatus.InvalidExtents);
                var e = new Extents3d(vertices[0], vertices[0]);
                foreach (var p in vertices) e = e.With(p);
                return e;
            }
        }

        protected internal override DBObject CloneData()
        {
            var c = (Mline)base.CloneData();
            c.vertices = new List<Point3d>(vertices);
            return c;
        }

        protected internal override string DumpGeometry()
            => "style " + (style.Resolve() is MlineStyle s ? s.Name : style.ToString()) + string.Concat(vertices.Select(p => " " + p));
    }
}
