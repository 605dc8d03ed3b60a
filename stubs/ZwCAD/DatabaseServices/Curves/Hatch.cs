// Part of the ZWCAD stand-in (stubs/ZwCAD): a plain replacement for the ZWCAD .NET API, which can't be had here.
using System;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    [Flags]
    public enum HatchLoopTypes
    {
        Default = 0, External = 1, Polyline = 2, Derived = 4, Textbox = 8, Outermost = 16,
        NotClosed = 32, SelfIntersecting = 64, TextIsland = 128, Duplicate = 256
    }

    public enum HatchPatternType { UserDefined = 0, PreDefined = 1, CustomDefined = 2 }

    /// <summary>A fill of the area bounded by loops. A loop is a copy of the boundary curves taken when
    /// it is appended (the hatch does not follow later changes of the curves).</summary>
    public class Hatch : Entity
    {
        sealed class Loop { internal HatchLoopTypes Type; internal List<Seg> Segs; }

        List<Loop> loops = new List<Loop>();
        HatchPatternType patternType = HatchPatternType.PreDefined;
        string patternName = "";
        double patternScale = 1, patternAngle, area;
        Point2d origin;
        bool evaluated;

        public Hatch() { }

        /// <summary>Adds a loop made of the given curves, which must join into a closed boundary.</summary>
        public void AppendLoop(HatchLoopTypes loopType, ObjectIdCollection dbObjIds)
        {
            // Only this id-based overload exists here, whereas the library can also take a loop as
            // a HatchLoop made of curves or polyline vertices.
            var segs = new List<Seg>();
            foreach (ObjectId id in dbObjIds)
            {
                if (!(id.Resolve() is Curve c)) throw new Runtime.Exception(ErrorStatus.InvalidInput, "a hatch loop is made of curves");
                segs.AddRange(c.Segs().Select(s => s.Copy()));
            }
            if (segs.Count == 0 || segs[0].A.DistanceTo(segs[segs.Count - 1].B) > 1e-6)
                throw new Runtime.Exception(ErrorStatus.InvalidInput, "the hatch loop is not closed");
            db?.NoteWrite(this);
            loops.Add(new Loop { Type = loopType, Segs = segs });
            evaluated = false;
        }

        public void SetHatchPattern(HatchPatternType patType, string patName)
        {
            db?.NoteWrite(this);
            patternType = patType; patternName = patName;
            evaluated = false;
        }

        public HatchPatternType PatternType => patternType;
        public string PatternName => patternName;
        public double PatternScale { get => patternScale; set { db?.NoteWrite(this); patternScale = value; evaluated = false; } }
        public double PatternAngle { get => patternAngle; set { db?.NoteWrite(this); patternAngle = value; evaluated = false; } }
        public Point2d Origin { get => origin; set { db?.NoteWrite(this); origin = value; evaluated = false; } }

        /// <summary>Lays the fill out: the filled area is the first loop less the ones inside it.</summary>
        public void EvaluateHatch(bool underEstimateNumLines)
        {
            if (loops.Count == 0) throw new Runtime.Exception(ErrorStatus.InvalidInput, "the hatch has no loops");
            db?.NoteWrite(this);
            // The area is kept here only for the dump, whereas the library's Hatch gives it
            // through an Area property, which this stub does not have.
            area = Curve.AreaOf(loops[0].Segs) - loops.Skip(1).Sum(l => Curve.AreaOf(l.Segs));
            evaluated = true;
        }

        public override Extents3d GeometricExtents
        {
            get
            {
                if (loops.Count == 0) throw new Runtime.Exception(ErrorStatus.InvalidExtents);
                var all = loops.SelectMany(l => l.Segs).ToList();
                var e = all[0].Extents();
                foreach (var s in all.Skip(1)) e = e.With(s.Extents());
                return e;
            }
        }

        public override void TransformBy(Matrix3d transform)
        {
            db?.NoteWrite(this);
            loops = loops.Select(l => new Loop { Type = l.Type, Segs = l.Segs.Select(s => s.TransformBy(transform)).ToList() }).ToList();
            Point3d o = transform.Apply(new Point3d(origin.X, origin.Y, 0));
            origin = new Point2d(o.X, o.Y);
            Vector3d x = transform.Apply(Vector3d.XAxis);
            patternAngle += Math.Atan2(x.Y, x.X);
            patternScale *= transform.ScaleFactor;
            area *= transform.ScaleFactor * transform.ScaleFactor;
        }

        protected internal override DBObject CloneData()
        {
            var c = (Hatch)base.CloneData();
            c.loops = new List<Loop>(loops);
            return c;
        }

        protected internal override string DumpGeometry()
            => "pattern " + patternName + " (" + patternType + ") scale " + Tol.F(patternScale) + " angle " + Tol.F(patternAngle * 180 / Math.PI)
             + " origin " + origin + " loops " + loops.Count + (evaluated ? " area " + Tol.F(area) : " not evaluated");
    }
}
