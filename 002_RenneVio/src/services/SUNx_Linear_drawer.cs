/*
 * Draws a GES_UrzadzenieNiezidentyfikowane through the OT_Linear_drawer overloads. Draw() tries
 * the geometria of bn as Surface, Polygon, LineString and Curve in turn and draws the first that
 * fits, so area and line geometries both go through this class.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using Curve = BDOT500.DataModel.Geometry.Curve;
using Surface = BDOT500.DataModel.Geometry.Surface;

namespace RenneVio.services
{
    internal abstract class SUNx_Linear_drawer : RenneVio.BDOT500.OT_Linear_drawer
    {
        protected SUNx_Linear_drawer(FeatureBase feature, Transaction tr) : base(feature, tr)
        {
        }
        public override ErrorStatus Draw()
        {
            var urzadzenie = bn as global::BDOT500.DataModel.GESUT.GES_UrzadzenieNiezidentyfikowane;
            // Surface is tested first, so a geometry that also fits a later branch is drawn as a
            // Surface.
            if (urzadzenie.geometria is Surface)
            {
                Surface ls = urzadzenie.geometria as Surface;
                return Draw(ls);
            }
            else if (urzadzenie.geometria is Polygon)
            {
                Polygon ls = urzadzenie.geometria as Polygon;
                return Draw(ls);
            }
            else if (urzadzenie.geometria is LineString) //tylko lina
            {
                LineString ls = urzadzenie.geometria as LineString;
                return Draw(ls);
            }
            else if (urzadzenie.geometria is Curve)
            {
                Curve curve = urzadzenie.geometria as Curve;
                return Draw(curve);
            }
            // Null geometria or any type outside those four ends here and nothing is drawn.
            return ErrorStatus.WrongObjectType;
        }
    }
}
