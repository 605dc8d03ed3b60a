/*
 * Holds the point passed to the constructor and returns it unchanged from Position, so a fixed
 * point can serve as an IPositionProvider.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.services
{
    class FixedPositionProvider : IPositionProvider
    {

        private Point3d _position;

        public FixedPositionProvider(Point3d Px)
        {
            _position = Px;
        }
        public Point3d Position
        {
            get => _position;
        }
    }
}
