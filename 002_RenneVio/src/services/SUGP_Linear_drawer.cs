/*
 * Draws a GES_PrzewodGazowy feature as a linear object in the current transaction. Draw() reads
 * the geometria of bn and hands it to Draw(GeometryBase), which forwards a LineString or a Curve
 * to the matching inherited overload.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using Curve = BDOT500.DataModel.Geometry.Curve;

namespace RenneVio.services
{
    internal abstract class SUGP_Linear_drawer : RenneVio.BDOT500.OT_Linear_drawer
    {
        protected SUGP_Linear_drawer(FeatureBase feature, Transaction tr) : base(feature, tr)
        {
        }

        public override ErrorStatus Draw()
        {
            var urzadzenie = bn as GES_PrzewodGazowy;

            return this.Draw(urzadzenie.geometria);
        }

        /// <summary>
        /// LineString is tested before Curve, so a geometry that matches both takes the LineString
        /// path; null or any other type yields WrongObjectType.
        /// </summary>
        public override ErrorStatus Draw(GeometryBase geometry)
        {
            if (geometry is LineString)
            {
                LineString ls = geometry as LineString;
                return Draw(ls);
            }
            else if (geometry is Curve)
            {
                Curve curve = geometry as Curve;
                return Draw(curve);

            }
            return ErrorStatus.WrongObjectType;
        }
    }
}
