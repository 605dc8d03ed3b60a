/*
 * Draws a GES_PrzewodNiezidentyfikowany as a linear object by dispatching the geometria of bn to
 * the inherited Draw overload for LineString or Curve. Other geometry types and null give
 * WrongObjectType without drawing.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using Curve = BDOT500.DataModel.Geometry.Curve;

namespace RenneVio.services
{
    internal abstract class SUNP_Linear_drawer : RenneVio.BDOT500.OT_Linear_drawer
    {
        protected SUNP_Linear_drawer(FeatureBase feature, Transaction tr) : base(feature, tr)
        {
        }

        /// <summary>
        /// bn must be a GES_PrzewodNiezidentyfikowany, since the as-cast result is dereferenced
        /// without a null check.
        /// </summary>
        public override ErrorStatus Draw()
        {
            var urzadzenie = bn as global::BDOT500.DataModel.GESUT.GES_PrzewodNiezidentyfikowany;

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
