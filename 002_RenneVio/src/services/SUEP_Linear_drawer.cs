/*
 * Draws a GES_PrzewodElektroenergetyczny as polylines through the LineString or Curve overload of
 * Draw, whichever its geometria matches first. Any other geometry kind returns WrongObjectType
 * without drawing.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using Curve = BDOT500.DataModel.Geometry.Curve;

namespace RenneVio.services
{
    /// <summary>
    /// rysuje poliliniami tylko przewody rysunkowe (koncepcyjnogeograficzne <see cref="GESUT.GES_PrzewodElektroenergetyczny"/>)
    /// </summary>
    internal abstract class SUEP_Linear_drawer : OT_Linear_drawer
    {
        protected SUEP_Linear_drawer(FeatureBase feature, Transaction tr) : base(feature, tr) { }

        public override ErrorStatus Draw()
        {
            var przew = bn as GES_PrzewodElektroenergetyczny;
            // LineString is checked before Curve, so a geometry matching both is drawn on the
            // LineString path.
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
