/*
 * Groups test drawers for OT_ZagospodarowanieTerenu features. Each class takes its feature from
 * one dataProvider method and builds the matching drawer over it with the inherited tr. The
 * abstract t_otzx_drawer adds one step to base setup: it loads a fixed local GML file into
 * dataProvider.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZWLibrary;
using System.ComponentModel.Design;
using RenneVio.services.Drawers;

namespace RenneVio.tests.Drawers
{
    /// <summary>
    /// Serves as the base of t_otzt_drawer, t_otzi_drawer, t_otzc_drawer and t_otzz_drawer, so
    /// those four read their features after the extra load.
    /// </summary>
    internal abstract class t_otzx_drawer : t_ot_base_drawer
    {
        public override ErrorStatus Initialize()
        {
            var result = base.Initialize();
            if (result != ErrorStatus.OK)
                return result;
            // This line is reached only when base.Initialize returns OK. Otherwise that status is
            // passed back and the file is not loaded.
            dataProvider.Load("C:\\Users\\jdoe\\Downloads\\tmp.gml");
            return ErrorStatus.OK;
        }

    }


    internal class t_otzt_drawer : t_otzx_drawer
    {
        protected override FeatureBase data => dataProvider.OTZT();

        protected override FeatureDrawer createDrawer()
            => new OTZT_drawer(data as OT_ZagospodarowanieTerenu, tr);
    }


    internal class t_otzi_drawer : t_otzx_drawer
    {
        protected override FeatureBase data => dataProvider.OTZI();

        protected override FeatureDrawer createDrawer()
            => new OTZI_drawer(data as OT_ZagospodarowanieTerenu, tr);
    }

    internal class t_otzc_drawer : t_otzx_drawer
    {
        protected override FeatureBase data => dataProvider.OTZC();

        protected override FeatureDrawer createDrawer()
            => new OTZC_drawer(data as OT_ZagospodarowanieTerenu, tr);
    }

    internal class t_otzz_drawer : t_otzx_drawer
    {
        protected override FeatureBase data => dataProvider.OTZZ();

        protected override FeatureDrawer createDrawer()
            => new OTZZ_drawer(data as OT_ZagospodarowanieTerenu, tr);
    }

    /// <summary>
    /// Derives directly from t_ot_base_drawer, so this class and t_otzg_drawer run without the
    /// extra file load.
    /// </summary>
    internal class t_otzl_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTZL();

        protected override FeatureDrawer createDrawer()
            => new OTZL_drawer(data as OT_ZagospodarowanieTerenu, tr);
    }

    internal class t_otzg_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTZG();

        protected override FeatureDrawer createDrawer()
            => new OTZG_drawer(data as OT_ZagospodarowanieTerenu, tr);
    }




}
