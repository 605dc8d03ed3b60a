/*
 * Draws a GES_UrzadzenieNiezidentyfikowane as a point symbol by passing the geometria of bn, cast
 * to Point, to the inherited Draw(Point).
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
    internal abstract class SUNx_Symbol_drawer : RenneVio.BDOT500.OT_Symbol_drawer
    {
        protected SUNx_Symbol_drawer(FeatureBase feature, Transaction tr) : base(feature, tr)
        {
        }

        private GES_UrzadzenieNiezidentyfikowane urzadzenie => bn as GES_UrzadzenieNiezidentyfikowane;

        public override ErrorStatus Draw()
        {
            // Geometry that is not a Point arrives at Draw(Point) as null.
            Point p = urzadzenie.geometria as Point;
            return Draw(p);
        }
    }
}
