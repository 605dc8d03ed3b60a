/*
 * Internal contract exposing one read-only elevation value as a double.
 */
namespace RenneVio.services
{
    interface IElevationProvider
    {
        double Elevation { get; }
    }
}
