/*
 * Drives a SUKK_PG_drawer over the PrezentacjaGraficzna that dataProvider.SUKK_Etykieta() returns.
 * The drawer also gets a ReferencedFinderById built from what GES_GML_Reader loads from
 * dataProvider.Path. Initialize must run before createDrawer, because that finder is set nowhere
 * else.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.GML.GESUT;
using BDOT500.Services.FeaturesProviders;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.Runtime;


namespace RenneVio.tests.Drawers
{
    internal class t_sukk_etykieta_drawer : t_ges_base_drawer
    {
        protected ReferencedFinderById featuresFinder;

        public override ErrorStatus Initialize()
        {
            var result = base.Initialize();
            // If base setup fails, its status is returned unchanged and the GESUT GML read is
            // skipped, leaving featuresFinder null.
            if (result != ErrorStatus.OK)
                return result;
            featuresFinder = new ReferencedFinderById(new GES_GML_Reader(dataProvider.Path).Load());
            return ErrorStatus.OK;
        }

        protected override FeatureBase data => dataProvider.SUKK_Etykieta();

        protected override FeatureDrawer createDrawer()
        {
            return new SUKK_PG_drawer(
                data as PrezentacjaGraficzna, tr, featuresFinder);
        }
    }
}
