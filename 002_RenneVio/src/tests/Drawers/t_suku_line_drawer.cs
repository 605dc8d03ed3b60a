/*
 * Supplies t_ges_base_drawer with dataProvider.SUKU_line() and a SUKU_drawer, the same drawer type
 * that t_suku_surface_drawer uses.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;


namespace RenneVio.tests.Drawers
{
    internal class t_suku_line_drawer : t_ges_base_drawer
    {
        protected override FeatureBase data => dataProvider.SUKU_line();

        protected override FeatureDrawer createDrawer()
        {
            return new SUKU_drawer(
                data as GES_UrzadzeniaSiecKanalizacyjna, tr);
        }
    }
}
