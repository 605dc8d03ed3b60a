/*
 * Supplies t_ot_base_drawer with dataProvider.OTWJ() and an OTWJ_drawer over it as OT_Wody, using
 * the inherited tr.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;
using RenneVio.tests;

namespace RenneVio.tests.Drawers
{
    internal class t_otwj_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTWJ();

        protected override FeatureDrawer createDrawer()
            => new OTWJ_drawer(data as OT_Wody, tr);
    }

}
