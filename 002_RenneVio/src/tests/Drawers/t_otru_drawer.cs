/*
 * Supplies t_ot_base_drawer with dataProvider.OTRU() and an OTRU_drawer built over it, as
 * OT_Skarpa, with the inherited tr.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;
using RenneVio.tests;

namespace RenneVio.tests.Drawers
{
    internal class t_otru_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTRU();

        protected override FeatureDrawer createDrawer()
            => new OTRU_drawer(data as OT_Skarpa, tr);
    }

}
