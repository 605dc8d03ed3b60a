/*
 * Draws a stored SUKS device as an outline by passing the feature to DeSuks. Because it is cast
 * with as, a feature of another type arrives as null.
 */
using BDOT500.DataModel.GESUT;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{

    class SUKS_drawer : SUKx_Linear_drawer
    {
        public SUKS_drawer(GES_UrzadzeniaSiecKanalizacyjna feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeSuks((bn as GES_UrzadzeniaSiecKanalizacyjna));
    }
}
