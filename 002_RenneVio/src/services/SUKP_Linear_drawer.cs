/*
 * Draws a GES_PrzewodKanalizacyjny feature as a linear object. Draw() casts bn to that type and
 * forwards its geometria to the inherited Draw overload for LineString or Curve, returning
 * WrongObjectType for any other geometry or for null.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using Curve = BDOT500.DataModel.Geometry.Curve;

namespace RenneVio.services
{
    internal abstract class SUKP_Linear_drawer : RenneVio.BDOT500.OT_Linear_drawer
    {
        protected SUKP_Linear_drawer(FeatureBase feature, Transaction tr) : base(feature, tr)
        {
        }

        public override ErrorStatus Draw()
        {
            var urzadzenie = bn as GES_PrzewodKanalizacyjny;

            // Checked before Curve, so a geometry that is both is drawn as a LineString.
            if (urzadzenie.geometria is LineString) //tylko lina
            {
                LineString ls = urzadzenie.geometria as LineString;
                return Draw(ls);
            }
            else if (urzadzenie.geometria is Curve)
            {
                Curve curve = urzadzenie.geometria as Curve;
                return Draw(curve);
            }
            return ErrorStatus.WrongObjectType;
        }
    }
}
