/*
 * Draws a GES_UrzadzeniaSiecWodociagowa feature with the linear drawing tools of OT_Linear_drawer.
 * Draw casts the shared feature bn and passes its geometria, by runtime type, to the matching
 * inherited Draw overload.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.GESUT;
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.DataModel;
using Curve = BDOT500.DataModel.Geometry.Curve;

namespace RenneVio.services
{
    // Urzadzenie sieci wodociagowej
    abstract class SUWx_Linear_drawer : OT_Linear_drawer
    {
        protected SUWx_Linear_drawer(FeatureBase feature, Transaction tr) : base(feature, tr) { }

        public override ErrorStatus Draw()
        {
            // Precondition: bn must be a GES_UrzadzeniaSiecWodociagowa, because the checks below
            // read geometria from the cast result.
            var urzadzenie = bn as GES_UrzadzeniaSiecWodociagowa;
            // The first matching check wins, in the order Surface, Polygon, LineString, Curve.
            if (urzadzenie.geometria is Surface)
            {
                var power_support = urzadzenie.geometria as Surface;
                return Draw(power_support);
            }
            if (urzadzenie.geometria is Polygon)
            {
                var power_support = urzadzenie.geometria as Polygon;
                return Draw(power_support);
            }
            if (urzadzenie.geometria is LineString)
            {
                var power_support = urzadzenie.geometria as LineString;
                return Draw(power_support);
            }
            if (urzadzenie.geometria is Curve)
            {
                var power_support = urzadzenie.geometria as Curve;
                return Draw(power_support);
            }
            // Other geometry types, and a null geometria, draw nothing and return this status.
            return ErrorStatus.NotImplementedYet;
        }
    }
}
