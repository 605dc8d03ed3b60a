/*
 * Requires a settable GeometryBase property named geometria on implementing types.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel
{
    public interface IGeometrable
    {
        GeometryBase geometria { get; set; }
    }
}
