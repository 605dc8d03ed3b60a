// Part of the ZWCAD stand-in (stubs/ZwCAD): a plain replacement for the ZWCAD .NET API, which can't be had here.
// Curve: the queries along a curve, done on its pieces (Seg). The parameter of a line is the distance
// from its start, of an arc or circle the angle, of a polyline the vertex number (plus the fraction
// of the piece that follows the vertex).
using System;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public abstract class Curve : Entity
    {
        /// <summary>Largest distance at which a point still counts as lying on the curve.</summary>
        const double OnCurve = 1e-6;

        /// <summary>The pieces in parameter order; never empty (a one-point curve is one piece of length 0).</summary>
        internal abstract List<Seg> Segs();

        /// <summary>A closed curve has no ends to extend.</summary>
        internal virtual bool IsClosedCurve => false;

        /// <summary>The pieces with the ends of an open curve marked as extendable.</summary>
        List<Seg> Segs(bool extend)
        {
            var segs = Segs();
            if (!extend || IsClosedCurve) return segs;
            segs = segs.Select(s => s.Copy()).ToList();
            segs[0].ExtStart = true;
            segs[segs.Count - 1].ExtEnd = true;
            return segs;
        }

        public virtual Point3d StartPoint => Segs()[0].A;
        public virtual Point3d EndPoint { get { var s = Segs(); return s[s.Count - 1].B; } }
        public virtual double StartParam => Segs()[0].P0;
        public virtual double EndParam { get { var s = Segs(); return s[s.Count - 1].P1; } }

        /// <summary>Area enclosed by the curve, an open curve being closed by the chord between its ends.</summary>
        public virtual double Area => AreaOf(Segs());

        internal static double AreaOf(List<Seg> segs)
        {
            {
                double sum = 0;
                foreach (var s in segs)
                {
                    sum += (s.A.X * s.B.Y - s.B.X * s.A.Y) / 2;
                    if (s.IsArc) sum += s.R * s.R / 2 * (s.Sweep - Math.Sin(s.Sweep));
                }
                Point3d e = segs[segs.Count - 1].B, b = segs[0].A;
                sum += (e.X * b.Y - b.X * e.Y) / 2;
                return Math.Abs(sum);
            }
        }

        /// <summary>The piece holding a parameter (a vertex belongs to the piece that starts there).</summary>
        static int SegAtParam(List<Seg> segs, double param)
        {
            for (int i = 0; i < segs.Count; i++)
                if (param < segs[i].P1) return i;
            return segs.Count - 1;
        }

        static void CheckRange(bool inside, string what)
        {
            if (!inside) throw new Runtime.Exception(ErrorStatus.InvalidInput, what + " is off the curve");
        }

        public virtual Point3d GetPointAtParameter(double value)
        {
            var segs = Segs();
            CheckRange(value >= segs[0].P0 - 1e-9 && value <= segs[segs.Count - 1].P1 + 1e-9, "parameter");
            var s = segs[SegAtParam(segs, value)];
            return s.At(Math.Max(0, Math.Min(1, s.FractionAt(value))));
        }

        public virtual double GetDistanceAtParameter(double value)
        {
            var segs = Segs();
            CheckRange(value >= segs[0].P0 - 1e-9 && value <= segs[segs.Count - 1].P1 + 1e-9, "parameter");
            int k = SegAtParam(segs, value);
            double d = 0;
            for (int i = 0; i < k; i++) d += segs[i].Length;
            return d + segs[k].Length * Math.Max(0, Math.Min(1, segs[k].FractionAt(value)));
        }

        public virtual double GetParameterAtDistance(double dist)
        {
            var segs = Segs();
            double total = segs.Sum(s => s.Length);
            CheckRange(dist >= -1e-9 && dist <= total + 1e-9, "distance");
            foreach (var s in segs)
            {
                double l = s.Length;
                if (dist <= l || s == segs[segs.Count - 1])
                    return s.ParamAt(l == 0 ? 0 : Math.Max(0, Math.Min(1, dist / l)));
                dist -= l;
            }
            return segs[segs.Count - 1].P1;
        }

        public virtual Point3d GetPointAtDist(double value) => GetPointAtParameter(GetParameterAtDistance(value));

        public virtual Point3d GetClosestPointTo(Point3d givenPoint, bool extend)
        {
            Closest(givenPoint, extend, out Seg s, out double t);
            return s.At(t);
        }

        void Closest(Point3d p, bool extend, out Seg best, out double bestT)
        {
            best = null; bestT = 0;
            double bestD = double.MaxValue;
            foreach (var s in Segs(extend))
            {
                double t = s.Closest(p);
                double d = s.At(t).DistanceTo(p);
                if (d < bestD - 1e-12) { bestD = d; best = s; bestT = t; }
            }
        }

        public virtual double GetParameterAtPoint(Point3d point)
        {
            Closest(point, false, out Seg s, out double t);
            CheckRange(s.At(t).DistanceTo(point) <= OnCurve, "point");
            return s.ParamAt(t);
        }

        public virtual double GetDistAtPoint(Point3d point) => GetDistanceAtParameter(GetParameterAtPoint(point));

        /// <summary>Derivative of the point with respect to the parameter, at a point of the curve.</summary>
        public virtual Vector3d GetFirstDerivative(Point3d point)
        {
            double param = GetParameterAtPoint(point);
            var segs = Segs();
            var s = segs[SegAtParam(segs, param)];
            return s.Derivative(s.FractionAt(param));
        }

        /// <summary>Curves at the given distance: positive to the right of the direction of a line or
        /// polyline, outward for a circle or arc.</summary>
        public virtual DBObjectCollection GetOffsetCurves(double offsetDist)
            => throw new Runtime.Exception(ErrorStatus.NotApplicable, GetType().Name + ".GetOffsetCurves");

        public override void IntersectWith(Entity entityPointer, Intersect intersectType, Point3dCollection points, IntPtr thisGraphicSystemMarker, IntPtr otherGraphicSystemMarker)
        {
            if (!(entityPointer is Curve other))
            {
                base.IntersectWith(entityPointer, intersectType, points, thisGraphicSystemMarker, otherGraphicSystemMarker);
                return;
            }
            var mine = Segs(intersectType == Intersect.ExtendThis || intersectType == Intersect.ExtendBoth);
            var theirs = other.Segs(intersectType == Intersect.ExtendArgument || intersectType == Intersect.ExtendBoth);
            foreach (var a in mine)
                foreach (var b in theirs)
                    foreach (var p in a.Crossings(b))
                    {
                        if (!a.Holds(a.Project(p), 1e-9) || !b.Holds(b.Project(p), 1e-9)) continue;
                        if (points.Any(q => q.DistanceTo(p) < 1e-8)) continue;
                        points.Add(p);
                    }
        }

        public override Extents3d GeometricExtents
        {
            get
            {
                var segs = Segs();
                var e = segs[0].Extents();
                foreach (var s in segs.Skip(1)) e = e.With(s.Extents());
                return e;
            }
        }
    }
}
