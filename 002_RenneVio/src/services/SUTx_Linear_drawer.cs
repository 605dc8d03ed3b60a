/*
 * Draws a GES_UrzadzeniaSiecTelekomunikacyjna feature with the linear drawing tools of
 * OT_Linear_drawer. Draw casts the shared feature bn to that type and passes its geometria, by
 * runtime type, to the matching inherited Draw overload. Subclasses stay abstract here and supply
 * the rest.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.GESUT;
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using Curve = BDOT500.DataModel.Geometry.Curve;


namespace RenneVio.services
{
    // Urzadzenie sieci telekomunikacyjnej
    abstract class SUTx_Linear_drawer : OT_Linear_drawer
    {
        protected SUTx_Linear_drawer(FeatureBase feature, Transaction tr) : base(feature, tr) { }

        public override ErrorStatus Draw()
        {
            // Precondition: bn must be a GES_UrzadzeniaSiecTelekomunikacyjna, because the checks
            // below read geometria from the cast result.
            var urzadzenie_t = bn as GES_UrzadzeniaSiecTelekomunikacyjna;
            // The checks run in order and the first type that matches wins, so a geometry matching
            // several of these types goes to the earliest overload, Surface first.
            if (urzadzenie_t.geometria is Surface)
            {
                var powerline = urzadzenie_t.geometria as Surface;
                return Draw(powerline);
            }
            if (urzadzenie_t.geometria is Polygon)
            {
                var powerline = urzadzenie_t.geometria as Polygon;
                return Draw(powerline);
            }
            if (urzadzenie_t.geometria is LineString)
            {
                var powerline = urzadzenie_t.geometria as LineString;
                return Draw(powerline);
            }
            if (urzadzenie_t.geometria is Curve)
            {
                var powerline = urzadzenie_t.geometria as Curve;
                return Draw(powerline);
            }
            // Any other geometry type, and a null geometria (the is checks are false on null),
            // returns this status and draws nothing.
            return ErrorStatus.NotImplementedYet;
        }
    }
}
