// Part of the ZWCAD stand-in (stubs/ZwCAD): a plain replacement for the ZWCAD .NET API, which can't be had here.
using System;

namespace ZwSoft.ZwCAD.Geometry
{
    /// <summary>A point in a plane (polyline vertices, hatch origin).</summary>
    public struct Point2d
    {
        public double X { get; }
        public double Y { get; }

        public Point2d(double x, double y) { X = x; Y = y; }

        public static Point2d Origin => new Point2d(0, 0);

        /// <summary>Turns the point by angle (radians, counter-clockwise) around wrtPoint.</summary>
        public Point2d RotateBy(double angle, Point2d wrtPoint)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            double dx = X - wrtPoint.X, dy = Y - wrtPoint.Y;
            return new Point2d(wrtPoint.X + dx * c - dy * s, wrtPoint.Y + dx * s + dy * c);
        }

        internal double GetDistanceTo(Point2d p) => (p - this).Length;
        internal Point3d To3d(double z = 0) => new Point3d(X, Y, z);

        public static Point2d operator +(Point2d p, Vector2d v) => new Point2d(p.X + v.X, p.Y + v.Y);
        public static Point2d operator -(Point2d p, Vector2d v) => new Point2d(p.X - v.X, p.Y - v.Y);
        public static Vector2d operator -(Point2d a, Point2d b) => new Vector2d(a.X - b.X, a.Y - b.Y);
        public static bool operator ==(Point2d a, Point2d b) => a.GetDistanceTo(b) <= Tol.Point;
        public static bool operator !=(Point2d a, Point2d b) => !(a == b);
        public override bool Equals(object o) => o is Point2d p && p.X == X && p.Y == Y;
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397);
        public override string ToString() => Tol.Fmt(X, Y);
    }
}
