/*
 * Elevation source that always reports the value given at construction.
 */
namespace RenneVio.services
{
    class FixedElevationProvider : IElevationProvider
    {
        public FixedElevationProvider(double rzedna)
        {
            Elevation = rzedna;
        }

        public double Elevation { get; }
    }
}
