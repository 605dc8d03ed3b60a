/*
 * Test case that draws the feature from the provider's SUWPDouble method with
 * SUWP_DoubleLine_drawer and the shared transaction.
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
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;
using BDOT500.ProjektMapy;
namespace RenneVio.tests.Drawers
{
    class t_suwp_double_drawer : t_ges_base_drawer
    {

        

        protected override FeatureBase data
        {
            get { return dataProvider.SUWPDouble(); }
        }

        protected override FeatureDrawer createDrawer()
        {
            // The as cast passes null to the drawer if the feature is not a
            // GES_PrzewodWodociagowy, and each read of data queries the provider again.
            return new SUWP_DoubleLine_drawer(data  as GES_PrzewodWodociagowy, tr);
        }
    }
}
