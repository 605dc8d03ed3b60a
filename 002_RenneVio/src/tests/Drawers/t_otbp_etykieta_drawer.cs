/*
 * Draws the OTBP_Etykieta feature as a PrezentacjaGraficzna with OTBP_PG_drawer, which also
 * receives a finder over every feature loaded from the GML file at dataProvider.Path. Initialize
 * builds that finder only after the base setup succeeds, so it must run before createDrawer, or
 * the drawer gets a null finder.
 */
using BDOT500;
using BDOT500.DataModel;
using BDOT500.Services.FeaturesProviders;
using RenneVio.services.Drawers;
using OT = BDOT500.GML.OT;

namespace RenneVio.tests.Drawers
{
    class t_otbp_etykieta_drawer : t_ot_base_drawer
    {
        override public ZwSoft.ZwCAD.Runtime.ErrorStatus Initialize()
        {
            var res=base.Initialize();
            // A failed base setup status is returned unchanged, and the GML file is then never
            // read.
            if (res != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK)
                return res;

            /// wczytaj Features
            var gmlReader = new OT.OT_GML_Reader(dataProvider.Path);
            var ReferencedFeatures = gmlReader.Load();

            featuresFinder = new ReferencedFinderById(ReferencedFeatures);

            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }

        protected ReferencedFinderById featuresFinder;
        protected override FeatureBase data => dataProvider.OTBP_Etykieta();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTBP_PG_drawer(data as PrezentacjaGraficzna, tr,featuresFinder);
        }
    }
}
