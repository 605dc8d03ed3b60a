/*
 * Draws a GES_PrzewodWodociagowy with single-line SUWP styling. SUWP_Linear_drawer is reused, and
 * format supplies a new DeSuwp each time it is read.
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
    class SUWP_drawer : SUWP_Linear_drawer
    {
        public SUWP_drawer(GES_PrzewodWodociagowy feature, Transaction tr) : 
            base(feature, tr)
        {
        }

        protected override Decorator format => new DeSuwp(bn as GES_PrzewodWodociagowy);
    }
}
