/*
 * Holds optional start and end points and a two-point direction setter.
 */
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    public interface IDeDataStairs
    {
        void SetDirection(Point3d p0, Point3d p1);
        Point3d? sp { get; set;}
        Point3d? ep { get; set; }
    }
}
