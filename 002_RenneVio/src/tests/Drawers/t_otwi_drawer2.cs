/*
 * Gives the same OTWI_drawer pairing as t_otwi_drawer, but the feature comes from
 * dataProvider.OTWI2() instead of OTWI().
 */
using BDOT500.DataModel;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;
using RenneVio.tests;

namespace RenneVio.tests.Drawers
{
    internal class t_otwi_drawer2 : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTWI2();

        protected override FeatureDrawer createDrawer()
            => new OTWI_drawer(data as OT_Wody, tr);
    }

}
