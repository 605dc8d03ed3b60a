/*
 * Supplies t_ot_base_drawer with dataProvider.OTWT() and an OTWT_drawer over it as OT_Wody, using
 * the inherited tr.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;
using RenneVio.tests;

namespace RenneVio.tests.Drawers
{
    internal class t_otwt_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTWT();

        protected override FeatureDrawer createDrawer()
            => new OTWT_drawer(data as OT_Wody, tr);
    }

}
