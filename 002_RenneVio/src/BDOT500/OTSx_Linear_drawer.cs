using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.Services;
using RenneVio.Decorators;
using ZWLibrary;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.services.CRC;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Colors;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Abstract linear drawer for features of type OT_SportIRekreacja whose geometry is expected to
    /// be a Polygon.
    /// </summary>
    internal abstract class OTSx_Linear_drawer : OT_Linear_drawer
    {
        protected OTSx_Linear_drawer(FeatureBase feature, Transaction tr) :
            base(feature, tr)
        {
        }

        public override ErrorStatus Draw()
        {
            // The as cast on the geometry yields null for any non-polygon shape, and that null is
            // what Draw(Polygon) receives.
            Polygon poly = (bn as OT_SportIRekreacja).geometria as Polygon;
            return Draw(poly);
        }
    }
}
