/*
 * Draws a GES_PrzewodWodociagowy feature with the linear drawing tools of OT_Linear_drawer,
 * passing its geometria to the inherited Draw overload that matches its runtime type.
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
    // Przewod wodociagowy
    abstract class SUWP_Linear_drawer : OT_Linear_drawer
    {
        protected SUWP_Linear_drawer(FeatureBase feature, Transaction tr) : base(feature, tr) { }

        public override ErrorStatus Draw()
        {
            // Only LineString and Curve are handled, with LineString tested first; bn must be a
            // GES_PrzewodWodociagowy.
            if ((bn as GES_PrzewodWodociagowy).geometria is LineString)
            {
                var pipe = (bn as GES_PrzewodWodociagowy).geometria as LineString;
                return Draw(pipe);
            }
            if ((bn as GES_PrzewodWodociagowy).geometria is Curve)
            {
                var pipe = (bn as GES_PrzewodWodociagowy).geometria as Curve;
                return Draw(pipe);
            }
            // Any other geometry, including a null geometria, draws nothing and returns this
            // status.
            return ErrorStatus.NotImplementedYet;
        }
    }
}
