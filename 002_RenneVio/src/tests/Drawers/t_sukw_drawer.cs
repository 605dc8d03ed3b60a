/*
 * Supplies t_ges_base_drawer with dataProvider.SUKW_point() and a SUKW_point_drawer, the same
 * pairing that t_sukw_point_drawer makes.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;


namespace RenneVio.tests.Drawers
{
    internal class t_sukw_drawer : t_ges_base_drawer
    {
        protected override FeatureBase data => dataProvider.SUKW_point();

        protected override FeatureDrawer createDrawer()
        {
            return new SUKW_point_drawer(
                data as GES_UrzadzeniaSiecKanalizacyjna, tr);
        }
    }
}
