/*
 * Contract giving a geometry two settable strings, id and srs.
 */
namespace BDOT500.DataModel.Geometry
{
    public interface IGeometry
    {
        string id { get; set; }
        string srs { get; set; }
    }
}
