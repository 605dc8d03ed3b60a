/*
 * Supplies t_ot_base_drawer with dataProvider.OTWM() and an OTWM_drawer over it as OT_Wody, using
 * the inherited tr.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;
using RenneVio.tests;

namespace RenneVio.tests.Drawers
{
    internal class t_otwm_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTWM();

        protected override FeatureDrawer createDrawer()
            => new OTWM_drawer(data as OT_Wody, tr);
    }

}
