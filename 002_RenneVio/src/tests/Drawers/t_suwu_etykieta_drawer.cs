/*
 * Test case for the SUWU label feature, which is drawn with SUWU_PG_drawer. Initialize also loads
 * every feature from the provider's GML file into a ReferencedFinderById that is handed to the
 * drawer along with the label.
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
    class t_suwu_etykieta_drawer : t_ges_base_drawer
    {
        protected ReferencedFinderById featuresFinder;

        public override ErrorStatus Initialize()
        {
            // Base initialization runs first, and its failure stops the test before the GML file
            // is read.
            ErrorStatus es = base.Initialize();
            if (es != ErrorStatus.OK) return es;

            GES_GML_Reader reader = new GES_GML_Reader(dataProvider.Path);
            // featuresFinder is set only here, so createDrawer must be called after Initialize
            // succeeds or it passes a null finder.
            featuresFinder = new ReferencedFinderById(((Features_GML_Reader)reader).Load());

            return ErrorStatus.OK;
        }
        protected override FeatureBase data
        {
            get { return dataProvider.SUWU_Etykieta(); }
        }

        protected override FeatureDrawer createDrawer()
        {
            return new SUWU_PG_drawer(data as PrezentacjaGraficzna, tr,featuresFinder);
        }
    }
}
