/*
 * Supplies t_ot_base_drawer with dataProvider.OTWO() and an OTWO_drawer over it, cast to OT_Wody,
 * using the inherited tr.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;
using RenneVio.tests;
using ZWLibrary;

namespace RenneVio.tests.Drawers
{
    internal class t_otwo_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTWO();

        protected override FeatureDrawer createDrawer()
            => new OTWO_drawer(data as OT_Wody, tr);
    }

}
