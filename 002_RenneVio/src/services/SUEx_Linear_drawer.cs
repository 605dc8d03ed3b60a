/*
 * Linear drawer for GES_UrzadzeniaSiecElektroenergetyczna. It passes the device's whole geometria
 * to the GeometryBase overload of Draw and leaves the choice by geometry kind to that overload.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    internal abstract class SUEx_Linear_drawer : OT_Linear_drawer
    {
        protected SUEx_Linear_drawer(FeatureBase feature, Transaction tr) : base(feature, tr) { }
        GES_UrzadzeniaSiecElektroenergetyczna ges => bn as GES_UrzadzeniaSiecElektroenergetyczna;

        public override ErrorStatus Draw()
        {
            return Draw(ges.geometria);
        }
    }
}
