/*
 * Abstract base for drawers that place the symbol of an OT_Rzedna feature at its point geometry.
 * The drawing itself is done by the inherited Draw(Point) overload.
 */
using ZwSoft.ZwCAD.Runtime;

using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;

using ZwSoft.ZwCAD.DatabaseServices;
using ZWLibrary;
using BDOT500;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.BDOT500;

namespace RenneVio.services.BDOT500
{
    abstract class OTRx_Point_drawer : OT_Symbol_drawer
    {
        protected OT_Rzedna rzedna { get { return bn as OT_Rzedna; } }
        protected OTRx_Point_drawer(FeatureBase feature, Transaction tr):base(feature, tr) { }
        public override ErrorStatus Draw()
        {
            // Non-point geometry yields null here, and that null is passed on to Draw(Point).
            Point point = rzedna.geometria as Point;
            return Draw(point);
        }
    }
}
