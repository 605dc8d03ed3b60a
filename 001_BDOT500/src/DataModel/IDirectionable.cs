/*
 * Requires a settable GeometryBase property named poliliniaKierunkowa.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel
{
    public interface IDirectionable
    {
        GeometryBase poliliniaKierunkowa { get; set; }
    }
}
