/*
 * Draws a GES_UrzadzeniaSiecWodociagowa as SUWR through SUWx_Linear_drawer, which gets a new
 * DeSuwr polygon style from format on each read.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using DotSpatial.Projections;
using RenneVio.services;
using RenneVio.Decorators;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class SUWR_drawer : SUWx_Linear_drawer
    {
        public SUWR_drawer(GES_UrzadzeniaSiecWodociagowa feature, Transaction tr) : 
            base(feature, tr)
        {
        }

        protected override Decorator format => new DeSuwr(bn as GES_UrzadzeniaSiecWodociagowa);
    }
}
