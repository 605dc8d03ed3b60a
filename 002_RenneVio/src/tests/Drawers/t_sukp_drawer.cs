/*
 * Supplies t_ges_base_drawer with dataProvider.SUKP() and a SUKP_drawer over it as
 * GES_PrzewodKanalizacyjny, using the inherited tr.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;


namespace RenneVio.tests.Drawers
{
    internal class t_sukp_drawer : t_ges_base_drawer
    {
        protected override FeatureBase data => dataProvider.SUKP();

        protected override FeatureDrawer createDrawer()
        {
            return new SUKP_drawer(
                data as GES_PrzewodKanalizacyjny, tr);
        }
    }
}
