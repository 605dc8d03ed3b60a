/*
 * Test case that takes its feature from the data provider's SUKL method and draws it with
 * SUKL_drawer and the shared transaction.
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
    class t_sukl_drawer : t_ges_base_drawer
    {
        protected override FeatureBase data
        {
            get { return dataProvider.SUKL(); }
        }

        protected override FeatureDrawer createDrawer()
        {
            // The as cast passes null to the drawer if the feature is not a
            // GES_UrzadzeniaSiecKanalizacyjna; data is a property, so each read queries the
            // provider again.
            return new SUKL_drawer(data as GES_UrzadzeniaSiecKanalizacyjna, tr);
        }
    }
}
