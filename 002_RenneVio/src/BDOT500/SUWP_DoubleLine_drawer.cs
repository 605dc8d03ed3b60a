/*
 * Draws a GES_PrzewodWodociagowy as a double line by reusing SUWP_Linear_drawer and replacing only
 * format. The replacement is a new DeSuwpDouble whose width is (srednica ?? 0) × 10 × ScaleDigit.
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
    class SUWP_DoubleLine_drawer : SUWP_Linear_drawer
    {
        public SUWP_DoubleLine_drawer(GES_PrzewodWodociagowy feature, Transaction tr) : 
            base(feature, tr)
        {
        }

        protected override Decorator format => new DeSuwpDouble(bn as GES_PrzewodWodociagowy);
    }


}
