/*
 * Draws a GES_UrzadzeniaSiecKanalizacyjna as a symbol: Draw() takes the geometria of bn as a Point
 * and passes it to the inherited Draw(Point).
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.services.Drawers;

namespace RenneVio.services
{
    internal abstract class SUKx_Symbol_drawer : RenneVio.BDOT500.OT_Symbol_drawer
    {
        protected SUKx_Symbol_drawer(FeatureBase feature, Transaction tr) : base(feature, tr)
        {
        }

        GES_UrzadzeniaSiecKanalizacyjna urzadzenie => bn as GES_UrzadzeniaSiecKanalizacyjna;

        public override ErrorStatus Draw()
        {
            // A non-point geometry becomes null through the as-cast and is passed on as null.
            Point p = urzadzenie.geometria as Point;
            return Draw(p);
        }
    }
}
