/*
 * Supplies t_otrk_drawer with the feature that dataProvider.ById returns for id 8915b610.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500;
using RenneVio.tests;

namespace RenneVio.tests.Drawers
{
    internal class t_otrk_8915b610_drawer : t_otrk_drawer
    {
        protected override FeatureBase data => dataProvider.ById("8915b610");
    }

}
