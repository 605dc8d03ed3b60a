/*
 * Holds three cases, OTOO, OTOF and OTOB. Each fetches the feature through the same-named
 * dataProvider accessor and passes it, cast to OT_Ogrodzenia, to the matching drawer.
 */
using BDOT500;
using BDOT500.DataModel;
using RenneVio.services.Drawers;

namespace RenneVio.tests.Drawers
{
    /// <summary>
    /// A failed as-cast hands the drawer null rather than throwing at this point.
    /// </summary>
    class t_otoo_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTOO();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTOO_drawer(data as OT_Ogrodzenia, tr);
        }
    }
    class t_otof_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTOF();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTOF_drawer(data as OT_Ogrodzenia, tr);
        }
    }
    class t_otob_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTOB();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTOB_drawer(data as OT_Ogrodzenia, tr);
        }
    }
}
