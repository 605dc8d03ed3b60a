/*
 * Pairs the OTDT_Point feature with OTDT_point_drawer_A, cast to OT_Budowle; the B variant is
 * paired with OTDT_Point2 elsewhere.
 */
using BDOT500;
using BDOT500.DataModel;
using RenneVio.services.Drawers;

namespace RenneVio.tests.Drawers
{
    class t_otdt_point_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTDT_Point();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTDT_point_drawer_A(data as OT_Budowle, tr);
        }
    }
}
