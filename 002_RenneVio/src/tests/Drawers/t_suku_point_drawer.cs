/*
 * Supplies t_ges_base_drawer with dataProvider.SUKU_point() and a SUKU_point_drawer over it as
 * GES_UrzadzeniaSiecKanalizacyjna, using the inherited tr.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;


namespace RenneVio.tests.Drawers
{
    internal class t_suku_point_drawer : t_ges_base_drawer
    {
        protected override FeatureBase data => dataProvider.SUKU_point();

        protected override FeatureDrawer createDrawer()
        {
            return new SUKU_point_drawer(
                data as GES_UrzadzeniaSiecKanalizacyjna, tr);
        }
    }
}
