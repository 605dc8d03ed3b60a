/*
 * Holds a fixed rotation in radians and reads a null angle as zero.
 */
namespace RenneVio.services
{
    internal class RotationProvider : IRotationProvider
    {
        public RotationProvider(double? angleInRadians)
        {
            if (angleInRadians != null)
                Rotation = angleInRadians.Value;
            else
                Rotation = 0;
        }

        public double Rotation { get; }
    }


}
