/*
 * Draws the OTBO_Point feature with OTBO_Point_drawer; the as-cast to
 * OT_ObiektTrwaleZwiazanyZBudynkami yields null for any other feature type.
 */
using BDOT500;
using BDOT500.DataModel;
using RenneVio.services.Drawers;

namespace RenneVio.tests.Drawers
{
    class t_otbo_point_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTBO_Point();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTBO_Point_drawer(data as OT_ObiektTrwaleZwiazanyZBudynkami, tr);
        }
    }
}
