/*
 * Draws a GES_UrzadzeniaSiecWodociagowa feature as a point symbol by passing its geometria to the
 * inherited Point overload of Draw.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.GESUT;
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    // Urzadzenie sieci wodociagowej
    abstract class SUWx_Symbol_drawer : OT_Symbol_drawer
    {
        protected SUWx_Symbol_drawer(FeatureBase feature, Transaction tr) : base(feature, tr) { }

        private GES_UrzadzeniaSiecWodociagowa urzadzenie
        {
            get { return bn as GES_UrzadzeniaSiecWodociagowa; }
        }

        public override ErrorStatus Draw()
        {
            // Non-Point geometry becomes null through the as cast and is passed to the Point
            // overload unchanged.
            var pole = urzadzenie.geometria as Point;

            return Draw(pole);
        }
    }
}
