using System;

namespace Library
{
    public static class UIMath
    {
        /// <summary>The angle of the direction (x, y) from the X axis, in radians (-pi..pi).</summary>
        public static double Atan(double y, double x)
        {
            return Math.Atan2(y, x);
        }
    }
}
