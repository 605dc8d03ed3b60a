using DotSpatial.Projections;

namespace GIS.CRC
{
    /// <summary>Asks the user for a coordinate system; null when none was chosen.</summary>
    public interface ICRCSelector
    {
        ProjectionInfo Ask();
    }
}
