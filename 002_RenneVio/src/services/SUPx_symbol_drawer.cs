/*
 * Draws a GES_InneUrzadzeniaTowarzyszace as a symbol: Draw() hands the geometria of bn, taken as a
 * Point, to the inherited Draw(Point).
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    internal abstract class SUPx_Symbol_drawer : RenneVio.BDOT500.OT_Symbol_drawer
    {
        protected SUPx_Symbol_drawer(FeatureBase feature, Transaction tr) : base(feature, tr)
        {
        }

        private GES_InneUrzadzeniaTowarzyszace urzadzenie => bn as GES_InneUrzadzeniaTowarzyszace;

        public override ErrorStatus Draw()
        {
            // A geometry of any other type is passed on as null.
            Point p = urzadzenie.geometria as Point;
            return Draw(p);
        }
    }
}
