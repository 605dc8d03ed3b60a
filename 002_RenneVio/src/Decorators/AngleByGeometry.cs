/*
 * Gives the direction angle of a polygon's first edge or of a curve's first segment, as
 * UIMath.Atan of the Y and X differences from its first coordinate to its second.
 */
using BDOT500.DataModel.Geometry;
using Library;
using Coordinate = NetTopologySuite.Geometries.Coordinate;
using RenneVio.services;

namespace RenneVio.Decorators
{
    internal class AngleByGeometry : IAngleProvider
    {
        GeometryBase geometry;
        public AngleByGeometry(GeometryBase geometry) { this.geometry = geometry; }

        public double Angle
        {
            get
            {

                switch (geometry)
                {
                    case Polygon p:{
                            var p0 = p.Coordinates[0]; var p1 = p.Coordinates[1];
                            return CalAngle(p0, p1);
                        }
                    case Curve c:{
                            // The segment is cast to an NTS Geometry to reach its coordinates, so
                            // a segment of another type throws InvalidCastException.
                            var p0 = ((NetTopologySuite.Geometries.Geometry)c.Segments[0]).Coordinates[0]; var p1 = ((NetTopologySuite.Geometries.Geometry)c.Segments[0]).Coordinates[1];
                            return CalAngle(p0, p1);
                        }
                }
                // Any other geometry type, or null, matches no case and yields 0.
                return 0;
            }

        }
        double CalAngle(Coordinate sp, Coordinate ep)
        {

            var dY = ep.Y - sp.Y;
            var dX = ep.X - sp.X;
            var angle = UIMath.Atan(dY, dX);
            return angle;
        }
    }
}
