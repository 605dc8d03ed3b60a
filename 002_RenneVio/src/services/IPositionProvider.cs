/*
 * Internal contract exposing one read-only Point3d position.
 */
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.services
{
    interface IPositionProvider
    {   
        Point3d Position { get; }
    }
}
