/*
 * Requires two settable Point properties, poczatekGorySkarpy and koniecGorySkarpy.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel
{
    public interface ISlope
    {
        Point poczatekGorySkarpy { get; set; }
        Point koniecGorySkarpy { get; set; }
    }
}
