/*
 * Pairs the OTDP_Point feature with the point variant OTDP_point_drawer, cast to OT_Budowle, which
 * gives null for other types.
 */
using BDOT500;
using BDOT500.DataModel;
using RenneVio.services.Drawers;

namespace RenneVio.tests.Drawers
{
    class t_otdp_point_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTDP_Point();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTDP_point_drawer(data as OT_Budowle, tr);
        }
    }
}
