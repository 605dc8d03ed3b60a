/*
 * Draws a stored SUKP pipe as a single line by passing the feature, cast with as, to DeSukp.
 */
using BDOT500.DataModel.GESUT;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class SUKP_drawer : SUKP_Linear_drawer
    {
        public SUKP_drawer(GES_PrzewodKanalizacyjny feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeSukp((bn as GES_PrzewodKanalizacyjny));
    }
}
