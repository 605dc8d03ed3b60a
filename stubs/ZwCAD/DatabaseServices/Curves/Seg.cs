// Part of the ZWCAD stand-in (stubs/ZwCAD): a plain replacement for the ZWCAD .NET API, which can't be had here.
// The piece every curve query works on: a straight piece or a circular arc (arcs lie in a plane of
// constant Z), with the range of curve parameters it covers (the parameter runs linearly with length).
using System;
using System.Collections.Generic;
using ZwSoft.ZwCAD.Geometry;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    internal sealed class Seg
    {
        internal Point3d A, B;              // start and end point
        internal bool IsArc;
        internal Point3d C;                 // arc centre (Z = the arc's Z)
        internal double R, A0, Sweep;       // radius, start angle, signed sweep (counter-clockwise > 0)
        internal double P0, P1;             // parameters at A and at B
        internal bool ExtStart, ExtEnd;     // may be extended (closest point, intersections)

        internal static Seg Line(Point3d a, Point3d b, double p0, double p1)
            => new Seg { A = a, B = b, P0 = p0, P1 = p1 };

        internal static Seg Arc(Point3d c, double r, double a0, double sweep, double p0, double p1)
        {
            var s = new Seg { IsArc = true, C = c, R = r, A0 = a0, Sweep = sweep, P0 = p0, P1 = p1 };
            s.A = s.OnCircle(a0); s.B = s.OnCircle(a0 + sweep);
            return s;
        }

        /// <summary>A polyline piece from a to b: straight for bulge 0, else an arc of 4*atan(bulge).</summary>
        internal static Seg Bulged(Point2d a, Point2d b, double bulge, double z, double p0, double p1)
        {
            if (Math.Abs(bulge) < 1e-12 || a == b)
                return Line(a.To3d(z), b.To3d(z), p0, p1);
            double sweep = 4 * Math.Atan(bulge);
            Vector2d d = b - a;
            Point2d mid = a + d * 0.5;
            Point2d c = mid + d.GetPerpendicularVector() * ((1 - bulge * bulge) / (4 * bulge));
            double r = c.GetDistanceTo(a);
            var s = Arc(c.To3d(z), r, Math.Atan2(a.Y - c.Y, a.X - c.X), sweep, p0, p1);
            s.A = a.To3d(z); s.B = b.To3d(z);   // exact ends
            return s;
        }

        internal Point3d OnCircle(double ang) => new Point3d(C.X + R * Math.Cos(ang), C.Y + R * Math.Sin(ang), C.Z);

        internal double Length => IsArc ? R * Math.Abs(Sweep) : A.DistanceTo(B);

        /// <summary>Point at fraction t of the length (outside 0..1 on the extension).</summary>
        internal Point3d At(double t) => IsArc ? OnCircle(A0 + Sweep * t) : A + (B - A) * t;

        internal double ParamAt(double t) => P0 + (P1 - P0) * t;
        internal double FractionAt(double param) => P1 == P0 ? 0 : (param - P0) / (P1 - P0);

        /// <summary>Derivative of the point with respect to the curve parameter.</summary>
        internal Vector3d Derivative(double t)
        {
            double span = P1 - P0;
            if (span == 0) return new Vector3d(0, 0, 0);
            if (!IsArc) return (B - A) / span;
            double ang = A0 + Sweep * t;
            return new Vector3d(-Math.Sin(ang), Math.Cos(ang), 0) * (R * Sweep / span);
        }

        /// <summary>Fraction of the foot of p on the support (the infinite line, or the circle with the
        /// angle measured from the start in the sweep direction, the part past the end read as negative
        /// half-way round the gap).</summary>
        internal double Project(Point3d p)
        {
            if (!IsArc)
            {
                Vector3d d = B - A;
                double l2 = d.DotProduct(d);
                return l2 == 0 ? 0 : (p - A).DotProduct(d) / l2;
            }
            if (p.X == C.X && p.Y == C.Y) return 0;
            double phi = Math.Atan2(p.Y - C.Y, p.X - C.X);
            double rel = Norm((phi - A0) * Math.Sign(Sweep));
            double sw = Math.Abs(Sweep);
            if (rel > sw + (2 * Math.PI - sw) / 2) rel -= 2 * Math.PI;
            return rel / sw;
        }

        /// <summary>Whether fraction t is on the piece, allowing for the extension flags.</summary>
        internal bool Holds(double t, double eps)
        {
            if (IsArc && (ExtStart || ExtEnd)) return true;   // an extended arc is its whole circle
            return (ExtStart || t >= -eps) && (ExtEnd || t <= 1 + eps);
        }

        /// <summary>Fraction of the closest point of the piece (or of its extension) to p.</summary>
        internal double Closest(Point3d p)
        {
            double t = Project(p);
            if (Holds(t, 0)) return t;
            return At(0).DistanceTo(p) <= At(1).DistanceTo(p) ? 0 : 1;
        }

        /// <summary>Points where the supports of two pieces cross (in the XY plane, Z of this piece).</summary>
        internal IEnumerable<Point3d> Crossings(Seg o)
        {
            if (!IsArc && !o.IsArc)
            {
                Vector3d d1 = B - A, d2 = o.B - o.A;
                double den = d1.X * d2.Y - d1.Y * d2.X;
                if (Math.Abs(den) < 1e-12 * (d1.Length * d2.Length + 1e-300)) yield break;
                double t = ((o.A.X - A.X) * d2.Y - (o.A.Y - A.Y) * d2.X) / den;
                yield return At(t);
            }
            else if (IsArc && o.IsArc)
            {
                double dx = o.C.X - C.X, dy = o.C.Y - C.Y, d = Math.Sqrt(dx * dx + dy * dy);
                if (d < 1e-12 || d > R + o.R + 1e-9 || d < Math.Abs(R - o.R) - 1e-9) yield break;
                double a = (R * R - o.R * o.R + d * d) / (2 * d);
                double h = Math.Sqrt(Math.Max(0, R * R - a * a));
                double mx = C.X + a * dx / d, my = C.Y + a * dy / d;
                yield return new Point3d(mx - h * dy / d, my + h * dx / d, C.Z);
                if (h > 1e-12) yield return new Point3d(mx + h * dy / d, my - h * dx / d, C.Z);
            }
            else
            {
                Seg line = IsArc ? o : this, arc = IsArc ? this : o;
                Vector3d d = line.B - line.A;
                double dd = d.X * d.X + d.Y * d.Y;
                if (dd == 0) yield break;
                double fx = line.A.X - arc.C.X, fy = line.A.Y - arc.C.Y;
                double b = 2 * (fx * d.X + fy * d.Y), c = fx * fx + fy * fy - arc.R * arc.R;
                double disc = b * b - 4 * dd * c;
                if (disc < -1e-9 * dd * arc.R * arc.R) yield break;
                disc = Math.Sqrt(Math.Max(0, disc));
                foreach (double t in disc < 1e-12 ? new[] { -b / (2 * dd) } : new[] { (-b - disc) / (2 * dd), (-b + disc) / (2 * dd) })
                {
                    Point3d p = line.At(t);
                    yield return new Point3d(p.X, p.Y, IsArc ? C.Z : At(Project(p)).Z);
                }
            }
        }

        internal Seg Copy() => (Seg)MemberwiseClone();

        internal Seg TransformBy(Matrix3d m)
        {
            var s = (Seg)MemberwiseClone();
            s.A = m.Apply(A); s.B = m.Apply(B);
            if (IsArc)
            {
                s.C = m.Apply(C); s.R = R * m.ScaleFactor;
                s.A0 = Math.Atan2(s.A.Y - s.C.Y, s.A.X - s.C.X);
                if (m.MirrorsXY) s.Sweep = -Sweep;
            }
            return s;
        }

        /// <summary>Bounding box: the ends, and for an arc the quadrant points it passes.</summary>
        internal Extents3d Extents()
        {
            var e = new Extents3d(A, A).With(B);
            if (IsArc)
                for (int k = 0; k < 4; k++)
                {
                    double q = k * Math.PI / 2;
                    double rel = Norm((q - A0) * Math.Sign(Sweep));
                    if (rel <= Math.Abs(Sweep)) e = e.With(OnCircle(q));
                }
            return e;
        }

        /// <summary>Bulge of the piece (tan of a quarter of the sweep); 0 for a straight piece.</summary>
        internal double Bulge => IsArc ? Math.Tan(Sweep / 4) : 0;

        internal static double Norm(double a)
        {
            a %= 2 * Math.PI;
            return a < 0 ? a + 2 * Math.PI : a;
        }
    }
}
