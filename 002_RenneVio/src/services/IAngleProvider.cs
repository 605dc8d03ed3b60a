/*
 * Contract exposing one read-only angle value as a double.
 */
namespace RenneVio.services
{
    public interface IAngleProvider
    {
        double Angle { get; }
    }
}
