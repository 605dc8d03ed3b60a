/*
 * Supplies t_ges_base_drawer with dataProvider.SUKS() and a SUKS_drawer over it as
 * GES_UrzadzeniaSiecKanalizacyjna, using the inherited tr.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;


namespace RenneVio.tests.Drawers
{
    internal class t_suks_drawer : t_ges_base_drawer
    {
        protected override FeatureBase data => dataProvider.SUKS();

        protected override FeatureDrawer createDrawer()
        {
            return new SUKS_drawer(
                data as GES_UrzadzeniaSiecKanalizacyjna, tr);
        }
    }
}
