/*
 * Supplies t_ot_base_drawer with dataProvider.OTWI_Point() and an OTWI_Point_drawer over it as
 * OT_Wody, using the inherited tr.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;
using RenneVio.tests;

namespace RenneVio.tests.Drawers
{
    internal class t_otwi_point_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTWI_Point();

        protected override FeatureDrawer createDrawer()
            => new OTWI_Point_drawer(data as OT_Wody, tr);
    }

}
