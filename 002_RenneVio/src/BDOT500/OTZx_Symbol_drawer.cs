/*
 * Abstract symbol drawer that takes the geometry of bn through zt, as OT_ZagospodarowanieTerenu,
 * and draws it with the point overload.
 */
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
    internal abstract class OTZx_Symbol_drawer : OT_Symbol_drawer
    {
        private OT_ZagospodarowanieTerenu zt
        {
            get {
                return bn as OT_ZagospodarowanieTerenu;
            }
        }

        protected OTZx_Symbol_drawer(FeatureBase feature, Transaction tr) :
            base(feature, tr)
        {
        }

        public override ErrorStatus Draw()
        {
            // A geometry that is not a Point arrives at Draw(Point) as null.
            Point po = zt.geometria as Point;
            return Draw(po);
        }
    }
}
