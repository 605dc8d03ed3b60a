using DotSpatial.Projections;

namespace GIS.CRC
{
    /// <summary>The coordinate system the user works in; null until one is chosen.</summary>
    public static class ActiveCRS
    {
        public static ProjectionInfo CRS { get; set; }
    }
}
