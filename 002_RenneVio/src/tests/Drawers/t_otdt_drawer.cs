/*
 * Draws the OTDT feature with OTDT_drawer, cast to OT_Budowle; a feature of another type reaches
 * it as null.
 */
using BDOT500;
using BDOT500.DataModel;
using RenneVio.services.Drawers;

namespace RenneVio.tests.Drawers
{
    class t_otdt_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTDT();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTDT_drawer(data as OT_Budowle, tr);
        }
    }
}
