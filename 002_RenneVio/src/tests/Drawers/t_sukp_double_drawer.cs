/*
 * Supplies t_ges_base_drawer with dataProvider.SUKPDouble() and a SUKP_DoubleLine_drawer over it
 * as GES_PrzewodKanalizacyjny, using the inherited tr.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;


namespace RenneVio.tests.Drawers
{
    internal class t_sukp_double_drawer : t_ges_base_drawer
    {
        protected override FeatureBase data => dataProvider.SUKPDouble();

        protected override FeatureDrawer createDrawer()
        {
            return new SUKP_DoubleLine_drawer(
                data as GES_PrzewodKanalizacyjny, tr);
        }
    }
}
