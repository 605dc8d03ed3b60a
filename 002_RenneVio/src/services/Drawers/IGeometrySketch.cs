/*
 * Contract for a sketch exposing its geometry, a settable entity, its transaction and a Draw step
 * that reports ErrorStatus.
 */
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services.Drawers
{
    public interface IGeometrySketch
    {
        GeometryBase geometry { get; }
        Entity entity { get; set; }
        Transaction tr { get; }
        ErrorStatus Draw();
    }
}
