/*
 * Pairs the OTBO feature from dataProvider with an OTBO_drawer; the as-cast passes null if the
 * feature is not an OT_ObiektTrwaleZwiazanyZBudynkami.
 */
using BDOT500;
using BDOT500.DataModel;
using RenneVio.services.Drawers;

namespace RenneVio.tests.Drawers
{
    class t_otbo_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTBO();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTBO_drawer(data as OT_ObiektTrwaleZwiazanyZBudynkami, tr);
        }
    }
}
