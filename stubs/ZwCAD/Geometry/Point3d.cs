// Part of the ZWCAD stand-in (stubs/ZwCAD): a plain replacement for the ZWCAD .NET API, which can't be had here.
using System;

namespace ZwSoft.ZwCAD.Geometry
{
    /// <summary>A point in model space.</summary>
    public struct Point3d
    {
        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Point3d(double[] xyz) : this(xyz[0], xyz[1], xyz.Length > 2 ? xyz[2] : 0) { }

        public static Point3d Origin => new Point3d(0, 0, 0);

        public double DistanceTo(Point3d p) => (p - this).Length;
        /// <summary>Equal within the default point tolerance (1e-10).</summary>
        public bool IsEqualTo(Point3d p) => DistanceTo(p) <= Tol.Point;
        /// <summary>ZWCAD's projection onto the XY plane.</summary>
        public Point2d As2D() => new Point2d(X, Y);
        public double[] ToArray() => new[] { X, Y, Z };

        internal Point3d TransformBy(Matrix3d m) => m.Apply(this);

        public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Point3d operator +(Point3d p, Vector3d v) => new Point3d(p.X + v.X, p.Y + v.Y, p.Z + v.Z);
        public static Point3d operator -(Point3d p, Vector3d v) => new Point3d(p.X - v.X, p.Y - v.Y, p.Z - v.Z);
        public static bool operator ==(Point3d a, Point3d b) => a.IsEqualTo(b);
        public static bool operator !=(Point3d a, Point3d b) => !a.IsEqualTo(b);
        public override bool Equals(object o) => o is Point3d p && p.X == X && p.Y == Y && p.Z == Z;
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
        public override string ToString() => Tol.Fmt(X, Y, Z);
    }

    /// <summary>Tolerances and number formatting shared by the geometry of the stand-in.</summary>
    internal static class Tol
    {
        internal const double Point = 1e-10;
        internal const double Eps = 1e-9;
        internal static string F(double d) => Math.Round(d, 6).ToString("0.######", System.Globalization.CultureInfo.InvariantCulture);
        internal static string Fmt(params double[] c) => "(" + string.Join(",", Array.ConvertAll(c, F)) + ")";
    }
}
