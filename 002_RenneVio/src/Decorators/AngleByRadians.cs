/*
 * Returns the angle value given to its constructor, unchanged.
 */
using RenneVio.services;
namespace RenneVio.Decorators
{
    internal class AngleByRadians : IAngleProvider
    {
        public AngleByRadians(double a) { Angle = a; }
        public double Angle { get; }
    }
}
