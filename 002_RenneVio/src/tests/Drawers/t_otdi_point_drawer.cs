/*
 * Pairs the OTDI_Point feature with OTDI_point_drawer, cast to OT_Budowle; any other feature type
 * reaches the drawer as null.
 */
using BDOT500;
using BDOT500.DataModel;
using RenneVio.services.Drawers;

namespace RenneVio.tests.Drawers
{
    class t_otdi_point_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTDI_Point();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTDI_point_drawer(data as OT_Budowle, tr);
        }
    }
}
