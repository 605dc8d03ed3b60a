/*
 * Draws a stored SUKU device as its point symbol by handing the feature, cast with as, to
 * DeSukuPunkt.
 */
using BDOT500.DataModel.GESUT;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class SUKU_point_drawer : SUKx_Symbol_drawer
    {
        public SUKU_point_drawer(GES_UrzadzeniaSiecKanalizacyjna feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeSukuPunkt((bn as GES_UrzadzeniaSiecKanalizacyjna));
    }
}
