/*
 * Abstract linear drawer for OT_ZagospodarowanieTerenu features. It passes their geometry, of any
 * shape, to the dispatching Draw(GeometryBase).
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
    internal abstract class OTZx_Linear_drawer : OT_Linear_drawer
    {
        protected OTZx_Linear_drawer(FeatureBase feature, Transaction tr) :
            base(feature, tr)
        {
        }
        protected OT_ZagospodarowanieTerenu zt
        {
            get {
                return bn as OT_ZagospodarowanieTerenu;
            }
        }

        /// <summary>
        /// base.Draw calls OT_Linear_drawer's dispatcher directly, bypassing any subclass override
        /// of Draw(GeometryBase). The overloads it dispatches to are still called virtually.
        /// </summary>
        public override ErrorStatus Draw()
        {
            return base.Draw(zt.geometria);
        }
    }
}
