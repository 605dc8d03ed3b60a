/*
 * Internal contract exposing one read-only rotation value as a double.
 */
namespace RenneVio.services
{
    interface IRotationProvider
    {
        double Rotation { get; }
    }
}
