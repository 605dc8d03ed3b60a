/*
 * Drives an OTWP_PG_drawer over the PrezentacjaGraficzna that dataProvider.OTWP_Etykieta2()
 * returns. The drawer also gets a ReferencedFinderById loaded by OT_GML_Reader from
 * dataProvider.Path. Initialize must run before createDrawer, because that finder is set nowhere
 * else.
 */
using BDOT500.DataModel;
using BDOT500.GML.OT;
using BDOT500.Services.FeaturesProviders;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.tests.Drawers
{
    internal class t_otwp_Eykieta_drawer : t_ot_base_drawer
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

        protected override FeatureBase data => dataProvider.OTWP_Etykieta2();

        protected override FeatureDrawer createDrawer()
            => new OTWP_PG_drawer(data as PrezentacjaGraficzna, tr, featuresFinder);
    }

}
