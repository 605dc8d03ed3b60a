/*
 * Supplies t_ot_base_drawer with dataProvider.OTWS() and an OTWS_drawer over it as OT_Wody, using
 * the inherited tr.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;
using RenneVio.tests;

namespace RenneVio.tests.Drawers
{
    internal class t_otws_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTWS();

        protected override FeatureDrawer createDrawer()
            => new OTWS_drawer(data as OT_Wody, tr);
    }

}
