/*
 * Draws the OTDF feature with the point drawer OTDF_point_drawer, cast to OT_Budowle; a feature of
 * another type becomes null.
 */
using BDOT500;
using BDOT500.DataModel;
using RenneVio.services.Drawers;

namespace RenneVio.tests.Drawers
{
    class t_otdf_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTDF();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTDF_point_drawer(data as OT_Budowle, tr);
        }
    }
}
