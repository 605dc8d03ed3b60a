/*
 * Gives a vector's direction angle as UIMath.Atan(Y, X), ignoring Z. The point constructors use
 * the vector from the first point to the second, with 2D points placed at Z 0.
 */
using ZwSoft.ZwCAD.Geometry;
using RenneVio.services;

namespace RenneVio.Decorators
{
    // Creates an angle based on a vector
    internal class AngleByVector : IAngleProvider
    {
        Vector3d v;
        public AngleByVector(Vector3d v) { this.v = v; }
        public AngleByVector(Point3d p1, Point3d p2) : this(p2 - p1) { }
        public AngleByVector(Point2d p1, Point2d p2) : this(new Point3d(p2.X, p2.Y, 0) - new Point3d(p1.X, p1.Y, 0)) { }
        public double Angle => Library.UIMath.Atan(v.Y, v.X);
    }
}
