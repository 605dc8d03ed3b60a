/*
 * Linear drawer for GES_UrzadzeniaSiecCieplownicza that draws the device's geometria. Draw tests
 * it against Surface, Polygon, LineString and Curve in that order and calls the first matching
 * overload. Any other kind returns WrongObjectType and nothing is drawn.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using Curve = BDOT500.DataModel.Geometry.Curve;
using Surface = BDOT500.DataModel.Geometry.Surface;

namespace RenneVio.services
{
    internal abstract class SUCx_Linear_drawer : OT_Linear_drawer
    {
        protected SUCx_Linear_drawer(FeatureBase feature, Transaction tr) : base(feature, tr) { }

        public override ErrorStatus Draw()
        {
            var urzadzenie = bn as GES_UrzadzeniaSiecCieplownicza;
            // The first match wins, so a geometry that is both a Surface and a Polygon is drawn
            // through the Surface overload.
            if (urzadzenie.geometria is Surface sur)
            {
                return Draw(sur);
            }
            else if (urzadzenie.geometria is Polygon p1)
            {
                return Draw(p1);
            }
            if (urzadzenie.geometria is LineString line)
            {
                return Draw(line);
            }
            else if (urzadzenie.geometria is Curve curve)
            {
                return Draw(curve);
            }

            return ErrorStatus.WrongObjectType;
        }
    }
}
