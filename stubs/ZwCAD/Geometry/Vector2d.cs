// Part of the ZWCAD stand-in (stubs/ZwCAD): a plain replacement for the ZWCAD .NET API, which can't be had here.
using System;

namespace ZwSoft.ZwCAD.Geometry
{
    /// <summary>A vector in a plane.</summary>
    public struct Vector2d
    {
        public double X { get; }
        public double Y { get; }

        public Vector2d(double x, double y) { X = x; Y = y; }

        public static Vector2d XAxis => new Vector2d(1, 0);
        public static Vector2d YAxis => new Vector2d(0, 1);

        public double Length => Math.Sqrt(X * X + Y * Y);
        /// <summary>The vector turned by +90 degrees.</summary>
        public Vector2d GetPerpendicularVector() => new Vector2d(-Y, X);

        public static Vector2d operator *(Vector2d v, double d) => new Vector2d(v.X * d, v.Y * d);
        public static Vector2d operator *(double d, Vector2d v) => v * d;
        public static Vector2d operator /(Vector2d v, double d) => new Vector2d(v.X / d, v.Y / d);
        public static Vector2d operator +(Vector2d a, Vector2d b) => new Vector2d(a.X + b.X, a.Y + b.Y);
        public static Vector2d operator -(Vector2d a, Vector2d b) => new Vector2d(a.X - b.X, a.Y - b.Y);
        public static Vector2d operator -(Vector2d v) => new Vector2d(-v.X, -v.Y);
        public override string ToString() => Tol.Fmt(X, Y);
    }
}
