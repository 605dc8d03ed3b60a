using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;


namespace RenneVio.tests.Drawers
{
    /// <summary>
    /// Draws the sample returned by SUKW with the SUKW drawer.
    /// </summary>
    internal class t_sukw_drawer : t_ges_base_drawer
    {
        protected override FeatureBase data => dataProvider.SUKW();

        protected override FeatureDrawer createDrawer()
        {
            return new SUKW_drawer(
                data as GES_UrzadzeniaSiecKanalizacyjna, tr);
        }
    }
}
