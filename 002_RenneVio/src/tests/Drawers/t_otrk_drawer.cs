/*
 * Draws OT_Skarpa features with OTRK_drawer, which also takes the linetype path held in the
 * plugin's application data. t_otrk_drawer uses the OTRK accessor. Each subclass keeps that
 * createDrawer and overrides only data, picking one feature by identifier through
 * dataProvider.ById, so all of them are drawn the same way.
 */
using BDOT500;
using BDOT500.DataModel;
using RenneVio.services.Drawers;

namespace RenneVio.tests.Drawers
{
    class t_otrk_drawer : t_ot_base_drawer
    {
        /// <summary>
        /// Read from PlugInApplication.Appdata on every access and passed to the drawer before the
        /// feature.
        /// </summary>
        string linetypePath => PlugInApplication.Appdata.LinetypesPath;
        protected override FeatureBase data => dataProvider.OTRK();
        protected override FeatureDrawer createDrawer()
        {
            // The as-cast gives OTRK_drawer null when data is not an OT_Skarpa, for example a ById
            // result of another type.
            return new RenneVio.BDOT500.OTRK_drawer(this.linetypePath, data as OT_Skarpa, tr);
        }
    }
    /// <summary>
    /// Each of these classes differs only in the identifier string passed to ById; add another case
    /// by copying one and changing that string.
    /// </summary>
    class t_otrk_2a61bdd3_drawer : t_otrk_drawer
    {
        protected override FeatureBase data => dataProvider.ById("2a61bdd3");
    }
    class t_otrk_2436c309_drawer : t_otrk_drawer
    {
        protected override FeatureBase data => dataProvider.ById("2436c309");
    }
    class t_otrk_4a0e0450_drawer : t_otrk_drawer
    {
        protected override FeatureBase data => dataProvider.ById("4a0e0450");
    }
    class t_otrk_0c8ee239_drawer : t_otrk_drawer
    {
        protected override FeatureBase data => dataProvider.ById("0c8ee239");
    }
    class t_otrk_9d1debee_drawer : t_otrk_drawer
    {
        protected override FeatureBase data => dataProvider.ById("9d1debee");
    }
    class t_otrk_9494b29c_drawer : t_otrk_drawer
    {
        protected override FeatureBase data => dataProvider.ById("9494b29c");
    }
    class t_otrk_eb449c17_drawer : t_otrk_drawer
    {
        protected override FeatureBase data => dataProvider.ById("eb449c17");
    }
    class t_otrk_f7e9ba5a_drawer : t_otrk_drawer
    {
        protected override FeatureBase data => dataProvider.ById("f7e9ba5a");
    }
    class t_otrk_c7edb431_drawer : t_otrk_drawer
    {
        protected override FeatureBase data => dataProvider.ById("c7edb431");
    }
}
