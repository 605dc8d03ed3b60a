// Part of the ZWCAD stand-in (stubs/ZwCAD): a plain replacement for the ZWCAD .NET API, which can't be had here.
using System;
using ZwSoft.ZwCAD.Geometry;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    /// <summary>An axis-aligned bounding box.</summary>
    public struct Extents3d
    {
        public Point3d MinPoint { get; private set; }
        public Point3d MaxPoint { get; private set; }

        public Extents3d(Point3d min, Point3d max) { MinPoint = min; MaxPoint = max; }

        /// <summary>The box grown to hold p.</summary>
        internal Extents3d With(Point3d p) => new Extents3d(
            new Point3d(Math.Min(MinPoint.X, p.X), Math.Min(MinPoint.Y, p.Y), Math.Min(MinPoint.Z, p.Z)),
            new Point3d(Math.Max(MaxPoint.X, p.X), Math.Max(MaxPoint.Y, p.Y), Math.Max(MaxPoint.Z, p.Z)));

        internal Extents3d With(Extents3d e) => With(e.MinPoint).With(e.MaxPoint);

        public override string ToString() => "(" + MinPoint + "," + MaxPoint + ")";
    }
}
