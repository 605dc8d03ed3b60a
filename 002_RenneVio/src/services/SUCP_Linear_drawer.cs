/*
 * Draws a GES_PrzewodCieplowniczy as polylines through the LineString or Curve overload of Draw,
 * whichever its geometria matches first. Any other geometry kind returns WrongObjectType without
 * drawing.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using Curve = BDOT500.DataModel.Geometry.Curve;

namespace RenneVio.services
{
    /// <summary>
    /// rysuje poliliniami tylko przewody rysunkowe (koncepcyjnogeograficzne <see cref="GESUT.GES_PrzewodCieplowniczy"/>)
    /// </summary>
    internal abstract class SUCP_Linear_drawer : OT_Linear_drawer
    {
        protected SUCP_Linear_drawer(FeatureBase feature, Transaction tr) : base(feature, tr) { }

        public override ErrorStatus Draw()
        {
            var przew = bn as GES_PrzewodCieplowniczy;
            // LineString is tested before Curve, so a geometry matching both takes the LineString
            // path.
            if (przew.geometria is LineString line)
            {
                return Draw(line);
            }
            else if (przew.geometria is Curve curve)
            {
                return Draw(curve);
            }

            return ErrorStatus.WrongObjectType;
        }
    }
}
