/*
 * Draws a GES_UrzadzeniaSiecWodociagowa as a SUWU polygon through SUWx_Linear_drawer. Only format
 * is overridden, returning a new DeSuwu on each read.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.services;
using RenneVio.Decorators;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class SUWU_drawer : SUWx_Linear_drawer
    {
        public SUWU_drawer(GES_UrzadzeniaSiecWodociagowa feature, Transaction tr) : 
            base(feature, tr)
        {
        }

        protected override Decorators.Decorator format => new DeSuwu(bn as GES_UrzadzeniaSiecWodociagowa);
    }
}
