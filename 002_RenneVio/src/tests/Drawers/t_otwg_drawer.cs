/*
 * Supplies t_ot_base_drawer with dataProvider.OTWG() and an OTWG_drawer over it, cast to OT_Wody,
 * with the inherited tr.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;
using RenneVio.tests;

namespace RenneVio.tests.Drawers
{
    internal class t_otwg_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTWG();

        protected override FeatureDrawer createDrawer()
            => new OTWG_drawer(data as OT_Wody, tr);
    }
    
}
