/*
 * Three test cases for SUWU features, each taking its feature from a different provider method and
 * casting it with as to GES_UrzadzeniaSiecWodociagowa. The surface and line cases share
 * SUWU_drawer, and the point case uses SUWU_point_drawer.
 */
using BDOT500;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.DataModel;
using BDOT500.Services.FeaturesProviders;
using BDOT500.DataModel.GESUT;
using BDOT500.GML.GESUT;
using BDOT500.GML;
using RenneVio.services.Drawers;
using RenneVio.BDOT500;
using RenneVio.services;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;
using BDOT500.ProjektMapy;
using ZwSoft.ZwCAD.Colors;
namespace RenneVio.tests.Drawers
{
    /// <summary>
    /// Surface variant: the feature comes from SUWU_sur.
    /// </summary>
    class t_suwu_surface_drawer : t_ges_base_drawer
    {
        protected override FeatureBase data
        {
            get { return dataProvider.SUWU_sur(); }
        }

        protected override FeatureDrawer createDrawer()
        {
            return new SUWU_drawer(data as GES_UrzadzeniaSiecWodociagowa, tr);
        }
    }

    /// <summary>
    /// Line variant: it uses the same drawer class as the surface case, and only the provider
    /// method differs.
    /// </summary>
    class t_suwu_line_drawer : t_ges_base_drawer
    {
        protected override FeatureBase data
        {
            get { return dataProvider.SUWU_line(); }
        }

        protected override FeatureDrawer createDrawer()
        {
            return new SUWU_drawer(data as GES_UrzadzeniaSiecWodociagowa, tr);
        }
    }

    /// <summary>
    /// Point variant: this is the only case in this file with a separate point drawer.
    /// </summary>
    class t_suwu_point_drawer : t_ges_base_drawer
    {
        protected override FeatureBase data
        {
            get { return dataProvider.SUWU_point(); }
        }

        protected override FeatureDrawer createDrawer()
        {
            return new SUWU_point_drawer(data as GES_UrzadzeniaSiecWodociagowa, tr);
        }
    }
}
