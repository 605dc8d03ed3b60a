/*
 * Supplies t_ot_base_drawer with dataProvider.OTWI() and an OTWI_drawer over it as OT_Wody, using
 * the inherited tr.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500;
using RenneVio.tests;

namespace RenneVio.tests.Drawers
{
    internal class t_otwi_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTWI();

        protected override services.Drawers.FeatureDrawer createDrawer()
            => new OTWI_drawer(data as OT_Wody, tr);
    }

}
