/*
 * Supplies t_ot_base_drawer with dataProvider.OTWP2() and an OTWP_drawer over it as OT_Wody.
 * Unlike OTWP_PG_drawer, OTWP_drawer is given no ReferencedFinderById.
 */
using BDOT500.DataModel;
using BDOT500.GML.OT;
using BDOT500.Services.FeaturesProviders;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;
using RenneVio.tests;
using ZWLibrary;

namespace RenneVio.tests.Drawers
{
    internal class t_otwp_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTWP2();

        protected override FeatureDrawer createDrawer()
            => new OTWP_drawer(data as OT_Wody, tr);
    }

}
