/*
 * Draws a GES_UrzadzeniaSiecKanalizacyjna feature, which may be areal or linear, through the
 * inherited OT_Linear_drawer overloads. Draw() matches the geometria of bn against Surface,
 * Polygon, LineString and Curve in that order and calls the overload for the first match.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.services.Drawers;
using Curve = BDOT500.DataModel.Geometry.Curve;
using Surface = BDOT500.DataModel.Geometry.Surface;

namespace RenneVio.services
{
    internal abstract class SUKx_Linear_drawer: RenneVio.BDOT500.OT_Linear_drawer
    {
        protected SUKx_Linear_drawer(FeatureBase feature, Transaction tr) : base(feature, tr)
        {
        }
        public override ErrorStatus Draw()
        {
            var urzadzenie = bn as GES_UrzadzeniaSiecKanalizacyjna;
            // The test order matters: a geometry matching several of these types goes to the first
            // branch it meets.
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
            // Reached when geometria is null or matches none of the four tested types; nothing is
            // drawn here.
            return ErrorStatus.WrongObjectType;
        }
    }
}
