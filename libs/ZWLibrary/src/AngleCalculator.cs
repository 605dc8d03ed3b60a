using System;
using ZwSoft.ZwCAD.Geometry;

namespace ZWLibrary
{
    public static class AngleCalculator
    {
        /// <summary>The angle from the X axis to the direction from -> to, in radians, 0..2pi (Z is ignored).</summary>
        public static double AngleOXInRadians(Point3d from, Point3d to)
        {
            double angle = Math.Atan2(to.Y - from.Y, to.X - from.X);
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }
    }
}
