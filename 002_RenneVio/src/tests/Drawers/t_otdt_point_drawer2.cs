/*
 * Pairs the OTDT_Point2 feature with OTDT_point_drawer_B, cast to OT_Budowle, whereas OTDT_Point
 * goes to the A variant.
 */
using BDOT500;
using BDOT500.DataModel;
using RenneVio.services.Drawers;

namespace RenneVio.tests.Drawers
{
    class t_otdt_point_drawer2 : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTDT_Point2();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTDT_point_drawer_B(data as OT_Budowle, tr);
        }
    }
}
