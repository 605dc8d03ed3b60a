/*
 * Draws a GES_UrzadzeniaSiecWodociagowa as the SUWS point symbol. Only format is overridden, and
 * it yields a new DeSuwsPunkt built from bn.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class SUWS_point_drawer : SUWx_Symbol_drawer
    {
        public SUWS_point_drawer(GES_UrzadzeniaSiecWodociagowa feature, Transaction tr) : 
            base(feature, tr)
        {
        }
        
        protected override Decorators.Decorator format => new DeSuwsPunkt(bn as GES_UrzadzeniaSiecWodociagowa);
    }

    
}
