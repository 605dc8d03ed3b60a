// Part of the ZWCAD stand-in (stubs/ZwCAD): a plain replacement for the ZWCAD .NET API, which can't be had here.
namespace ZwSoft.ZwCAD.Geometry
{
    /// <summary>Scale factors along X, Y and Z (block references).</summary>
    public struct Scale3d
    {
        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public Scale3d(double factor) : this(factor, factor, factor) { }
        public Scale3d(double x, double y, double z) { X = x; Y = y; Z = z; }

        public static Scale3d operator *(Scale3d s, double d) => new Scale3d(s.X * d, s.Y * d, s.Z * d);
        public override string ToString() => Tol.Fmt(X, Y, Z);
    }
}
