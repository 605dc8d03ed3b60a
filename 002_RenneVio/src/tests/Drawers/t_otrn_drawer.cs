/*
 * Draws an OT_Rzedna feature with OTRN_drawer, and its PrezentacjaGraficzna label with
 * OTRN_PG_drawer plus a ReferencedFinderById. The label case loads both its data source and the
 * finder in its constructor instead of overriding Initialize.
 */
using BDOT500;
using BDOT500.DataModel;
using RenneVio.services.Drawers;
using OT = BDOT500.GML.OT;

namespace RenneVio.tests.Drawers
{
    class t_otrn_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTRN();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTRN_drawer(data as OT_Rzedna, tr);
        }
    }
    class t_otrn_Etykieta_drawer : t_ot_base_drawer
    {
        protected global::BDOT500.Services.FeaturesProviders.ReferencedFinderById featuresFinder;

        /// <summary>
        /// After the base constructor runs, dataProvider is replaced by one over a fixed file. The
        /// GML is then read from that same provider's Path, so data and featuresFinder both come
        /// from that one file.
        /// </summary>
        public t_otrn_Etykieta_drawer() : base()
        {
            dataProvider = new BDOT500DataProvider(@"b:\ZWGeo\2026\SP2\development\#719 GML\sample\przykład od Adama\6640.1384.2025-BDOT500_OTRN.gml");
            var gmlReader = new OT.OT_GML_Reader(dataProvider.Path);
            var ReferencedFeatures = gmlReader.Load();
            featuresFinder = new global::BDOT500.Services.FeaturesProviders.ReferencedFinderById(ReferencedFeatures);

        }

        protected override FeatureBase data => dataProvider.OTRN_Etykieta();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTRN_PG_drawer(data as PrezentacjaGraficzna, tr, featuresFinder);
        }
    }
}
