/*
 * Supplies t_otrk_drawer with the feature that dataProvider.ById returns for id 0c1ed9fb.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500;
using RenneVio.tests;
using ZWLibrary;

namespace RenneVio.tests.Drawers
{
    internal class t_otrk_0c1ed9fb_drawer : t_otrk_drawer
    {
        protected override FeatureBase data => dataProvider.ById("0c1ed9fb");
    }

}
