/*
 * Drives an OTWJ_PG_drawer over the PrezentacjaGraficzna that dataProvider.OTWJ_Etykieta()
 * returns. The drawer also gets a ReferencedFinderById built from what OT_GML_Reader loads from
 * dataProvider.Path. Initialize must run before createDrawer, because that finder is set nowhere
 * else.
 */
using BDOT500.DataModel;
using BDOT500.GML.OT;
using BDOT500.Services.FeaturesProviders;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;
using RenneVio.tests;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.tests.Drawers
{
    internal class t_otwj_etykieta_drawer : t_ot_base_drawer
    {
        protected ReferencedFinderById featuresFinder;

        public override ErrorStatus Initialize()
        {
            var result = base.Initialize();
            // If base setup fails, its status is returned unchanged and the GML read is skipped,
            // so featuresFinder stays null.
            if (result != ErrorStatus.OK)
                return result;
            featuresFinder = new ReferencedFinderById(new OT_GML_Reader(dataProvider.Path).Load());
            return ErrorStatus.OK;
        }

        protected override FeatureBase data => dataProvider.OTWJ_Etykieta();

        protected override FeatureDrawer createDrawer()
            => new OTWJ_PG_drawer(data as PrezentacjaGraficzna, tr, featuresFinder);
    }

}
