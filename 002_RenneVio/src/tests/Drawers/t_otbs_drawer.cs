/*
 * Pairs the OTBS feature from dataProvider with OTBS_drawer; the as-cast hands the drawer null if
 * the feature is not an OT_ObiektTrwaleZwiazanyZBudynkami.
 */
using BDOT500;
using BDOT500.DataModel;
using RenneVio.services.Drawers;

namespace RenneVio.tests.Drawers
{
    class t_otbs_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTBS();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTBS_drawer(data as OT_ObiektTrwaleZwiazanyZBudynkami, tr);
        }
    }
}
