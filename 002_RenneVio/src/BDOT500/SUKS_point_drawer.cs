/*
 * Draws a stored SUKS device as its point symbol by handing the feature, cast with as, to
 * DeSuksPunkt.
 */
using BDOT500.DataModel.GESUT;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class SUKS_point_drawer : SUKx_Symbol_drawer
    {
        public SUKS_point_drawer(GES_UrzadzeniaSiecKanalizacyjna feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeSuksPunkt((bn as GES_UrzadzeniaSiecKanalizacyjna));
    }
}
