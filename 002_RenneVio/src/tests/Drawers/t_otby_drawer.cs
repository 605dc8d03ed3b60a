/*
 * Draws the OTBY feature with OTBY_drawer, cast to OT_BlokBudynku; if the cast fails, the drawer
 * receives null instead.
 */
using BDOT500;
using BDOT500.DataModel;
using RenneVio.services.Drawers;

namespace RenneVio.tests.Drawers
{
    class t_otby_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTBY();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTBY_drawer(data as OT_BlokBudynku, tr);
        }
    }
}
