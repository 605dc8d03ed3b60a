/*
 * Supplies t_ges_base_drawer with dataProvider.SUKK() and a SUKK_drawer over it as
 * GES_UrzadzeniaSiecKanalizacyjna. The as cast yields null for any other feature type.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;


namespace RenneVio.tests.Drawers
{
    internal class t_sukk_drawer : t_ges_base_drawer
    {
        protected override FeatureBase data => dataProvider.SUKK();

        protected override FeatureDrawer createDrawer()
        {
            return new SUKK_drawer(
                data as GES_UrzadzeniaSiecKanalizacyjna, tr);
        }
    }
}
