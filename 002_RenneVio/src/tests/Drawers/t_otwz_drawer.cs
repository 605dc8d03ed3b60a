/*
 * Supplies t_ot_base_drawer with dataProvider.OTWZ() and an OTWZ_drawer over it as OT_Wody, using
 * the inherited tr.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500;
using RenneVio.tests;

namespace RenneVio.tests.Drawers
{
    internal class t_otwz_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTWZ();

        protected override services.Drawers.FeatureDrawer createDrawer()
            => new OTWZ_drawer(data as OT_Wody, tr);
    }

}
