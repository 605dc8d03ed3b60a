/*
 * Draws a GES_UrzadzeniaSiecWodociagowa as the SUWW point symbol. Only format is overridden, and
 * it yields a new DeSuwwPunkt from bn on every read.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class SUWW_point_drawer : SUWx_Symbol_drawer
    {
        public SUWW_point_drawer(GES_UrzadzeniaSiecWodociagowa feature, Transaction tr) : 
            base(feature, tr)
        {
        }

        protected override Decorators.Decorator format => new DeSuwwPunkt(bn as GES_UrzadzeniaSiecWodociagowa);
    }




}
