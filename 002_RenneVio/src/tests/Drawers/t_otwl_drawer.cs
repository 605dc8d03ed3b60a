/*
 * Supplies t_ot_base_drawer with dataProvider.OTWL() and an OTWL_drawer over it, cast to OT_Wody,
 * using the inherited tr.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;
using RenneVio.tests;

namespace RenneVio.tests.Drawers
{
    internal class t_otwl_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTWL();

        protected override services.Drawers.FeatureDrawer createDrawer()
            => new OTWL_drawer(data as OT_Wody, tr);
    }

}
