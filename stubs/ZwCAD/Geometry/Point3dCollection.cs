// Part of the ZWCAD stand-in (stubs/ZwCAD): a plain replacement for the ZWCAD .NET API, which can't be had here.
using System.Collections;
using System.Collections.Generic;

namespace ZwSoft.ZwCAD.Geometry
{
    /// <summary>A list of points (intersection results and the like).</summary>
    public class Point3dCollection : IEnumerable<Point3d>
    {
        readonly List<Point3d> items = new List<Point3d>();

        public int Add(Point3d p) { items.Add(p); return items.Count - 1; }
        public int Count => items.Count;
        public Point3d this[int index] { get => items[index]; set => items[index] = value; }

        public IEnumerator<Point3d> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}
