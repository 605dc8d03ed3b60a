/*
 * Draws the OTBO2 feature with the same OTBO_drawer used for OTBO, cast to
 * OT_ObiektTrwaleZwiazanyZBudynkami, which gives null for any other feature type.
 */
using BDOT500;
using BDOT500.DataModel;
using RenneVio.services.Drawers;

namespace RenneVio.tests.Drawers
{
    class t_otbo_drawer2 : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTBO2();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTBO_drawer(data as OT_ObiektTrwaleZwiazanyZBudynkami, tr);
        }
    }
}
