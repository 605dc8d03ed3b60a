/*
 * Supplies t_otrk_drawer with the feature that dataProvider.ById returns for id 22048d37.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500;
using RenneVio.tests;
using ZWLibrary;

namespace RenneVio.tests.Drawers
{
    internal class t_otrk_22048d37_drawer : t_otrk_drawer
    {
        protected override FeatureBase data => dataProvider.ById("22048d37");
    }

}
