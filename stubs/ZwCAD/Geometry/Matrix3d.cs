// Part of the ZWCAD stand-in (stubs/ZwCAD): a plain replacement for the ZWCAD .NET API, which can't be had here.
using System;

namespace ZwSoft.ZwCAD.Geometry
{
    /// <summary>An affine transform of model space (4x4, row-major, points as columns).
    /// default(Matrix3d) is the identity.</summary>
    public struct Matrix3d
    {
        // null = identity
        readonly double[] m;

        Matrix3d(double[] m) { this.m = m; }

        internal double this[int row, int col] => m == null ? (row == col ? 1 : 0) : m[row * 4 + col];

        internal static Matrix3d Identity => new Matrix3d(null);

        public static Matrix3d Displacement(Vector3d v)
            => new Matrix3d(new double[] { 1, 0, 0, v.X, 0, 1, 0, v.Y, 0, 0, 1, v.Z, 0, 0, 0, 1 });

        /// <summary>Turn by angle (radians, right-hand rule) around the axis through center.</summary>
        public static Matrix3d Rotation(double angle, Vector3d axis, Point3d center)
        {
            Vector3d u = axis.GetNormal();
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            double x = u.X, y = u.Y, z = u.Z;
            var r = new double[] {
                t*x*x + c,   t*x*y - s*z, t*x*z + s*y, 0,
                t*x*y + s*z, t*y*y + c,   t*y*z - s*x, 0,
                t*x*z - s*y, t*y*z + s*x, t*z*z + c,   0,
                0, 0, 0, 1 };
            return About(new Matrix3d(r), center);
        }

        /// <summary>Uniform scaling about center.</summary>
        public static Matrix3d Scaling(double scale, Point3d center) => Scaling(new Scale3d(scale), center);

        internal static Matrix3d Scaling(Scale3d s, Point3d center)
            => About(new Matrix3d(new double[] { s.X, 0, 0, 0, 0, s.Y, 0, 0, 0, 0, s.Z, 0, 0, 0, 0, 1 }), center);

        static Matrix3d About(Matrix3d lin, Point3d c)
            => Displacement(c - Point3d.Origin) * lin * Displacement(Point3d.Origin - c);

        /// <summary>a * b applies b first, then a.</summary>
        public static Matrix3d operator *(Matrix3d a, Matrix3d b)
        {
            var r = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    double sum = 0;
                    for (int k = 0; k < 4; k++) sum += a[i, k] * b[k, j];
                    r[i * 4 + j] = sum;
                }
            return new Matrix3d(r);
        }

        internal Matrix3d Inverse()
        {
            // affine: inverse of the 3x3 part, then the translation
            double a = this[0, 0], b = this[0, 1], c = this[0, 2], d = this[1, 0], e = this[1, 1], f = this[1, 2], g = this[2, 0], h = this[2, 1], k = this[2, 2];
            double det = Determinant;
            double[] inv = {
                (e*k - f*h) / det, (c*h - b*k) / det, (b*f - c*e) / det, 0,
                (f*g - d*k) / det, (a*k - c*g) / det, (c*d - a*f) / det, 0,
                (d*h - e*g) / det, (b*g - a*h) / det, (a*e - b*d) / det, 0,
                0, 0, 0, 1 };
            var lin = new Matrix3d(inv);
            Vector3d t = lin.Apply(new Vector3d(this[0, 3], this[1, 3], this[2, 3]));
            return Displacement(-t) * lin;
        }

        /// <summary>Determinant of the linear part (negative for a mirror).</summary>
        internal double Determinant
            => this[0, 0] * (this[1, 1] * this[2, 2] - this[1, 2] * this[2, 1])
             - this[0, 1] * (this[1, 0] * this[2, 2] - this[1, 2] * this[2, 0])
             + this[0, 2] * (this[1, 0] * this[2, 1] - this[1, 1] * this[2, 0]);

        /// <summary>Whether the transform mirrors the XY plane (turns counter-clockwise into clockwise).</summary>
        internal bool MirrorsXY => this[0, 0] * this[1, 1] - this[0, 1] * this[1, 0] < 0;

        /// <summary>Length factor in the XY plane of a uniform (similarity) transform.</summary>
        internal double ScaleFactor => Math.Sqrt(Math.Abs(this[0, 0] * this[1, 1] - this[0, 1] * this[1, 0]));

        internal Point3d Apply(Point3d p) => new Point3d(
            this[0, 0] * p.X + this[0, 1] * p.Y + this[0, 2] * p.Z + this[0, 3],
            this[1, 0] * p.X + this[1, 1] * p.Y + this[1, 2] * p.Z + this[1, 3],
            this[2, 0] * p.X + this[2, 1] * p.Y + this[2, 2] * p.Z + this[2, 3]);

        internal Vector3d Apply(Vector3d v) => new Vector3d(
            this[0, 0] * v.X + this[0, 1] * v.Y + this[0, 2] * v.Z,
            this[1, 0] * v.X + this[1, 1] * v.Y + this[1, 2] * v.Z,
            this[2, 0] * v.X + this[2, 1] * v.Y + this[2, 2] * v.Z);

        public override string ToString()
        {
            var rows = new string[4];
            for (int i = 0; i < 4; i++) rows[i] = Tol.Fmt(this[i, 0], this[i, 1], this[i, 2], this[i, 3]);
            return "(" + string.Join(",", rows) + ")";
        }
    }
}
