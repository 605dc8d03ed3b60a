/*
 * Drawer test cases that use a second sample GML file. The shared base's constructor points the
 * inherited data provider at that file and also reads every feature in it into a lookup by id.
 * Intermediate abstract classes fix which drawer each family builds. The concrete leaves only
 * choose a feature id through the data property. The inherited Evaluate from t_ot_base_drawer then
 * draws that single feature and expects one drawn item.
 */
using BDOT500;
using BDOT500.DataModel;
using BDOT500.GML.OT;
using BDOT500.Services.FeaturesProviders;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.Runtime;
using ZWTests;

namespace RenneVio.tests.Drawers
{
    abstract class t_ElrodexSample : t_ot_base_drawer
    {
        /// <summary>
        /// Holds every feature the reader loads from the provider's file. Only
        /// t_ElrodexPrezentacja's createDrawer passes it on. The two subclasses that override
        /// createDrawer again do not.
        /// </summary>
        protected ReferencedFinderById featuresFinder;

        protected t_ElrodexSample()
        {
            string fileName = @"b:\ZWGeo\2026\SP2\development\#719 GML\sample\przykład od Fennonex\test_0.gml";
            dataProvider = new BDOT500DataProvider(fileName);

            // The reader is opened on dataProvider.Path rather than on the literal, so the lookup
            // covers the same file the provider was created with.
            var reader = new OT_GML_Reader(dataProvider.Path);
            var features = reader.Load();
            featuresFinder = new ReferencedFinderById(features);
        }
    }

    abstract class t_ElrodexOTKZ : t_ElrodexSample
    {
        protected override FeatureDrawer createDrawer()
        {
            // `as` gives null when the feature found by id is not an OT_Komunikacja, and that null
            // reaches the drawer unchanged. The same holds for every cast in these classes.
            return new BDOT500.OTKZ_drawer(data as OT_Komunikacja, tr);
        }
    }

    abstract class t_ElrodexOTBU : t_ElrodexSample
    {
        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.OTBB_drawer(data as OT_BudynekNiewykazanyWEGIB, tr);
        }
    }

    class t_otkz_8E29BCB9_drawer : t_ElrodexOTKZ
    {
        protected override FeatureBase data => dataProvider.ById("8E29BCB9");
    }

    class t_otkz_2511XIDH3338_drawer : t_ElrodexOTKZ
    {
        protected override FeatureBase data => dataProvider.ById("2511XIDH3338");
    }

    class t_otkz_7FE491F2_drawer : t_ElrodexOTKZ
    {
        protected override FeatureBase data => dataProvider.ById("7FE491F2");
    }

    class t_otkz_B84BAB22_drawer : t_ElrodexOTKZ
    {
        protected override FeatureBase data => dataProvider.ById("B84BAB22");
    }

    class t_otkz_2511XIDH32A8_drawer : t_ElrodexOTKZ
    {
        protected override FeatureBase data => dataProvider.ById("2511XIDH32A8");
    }

    class t_otbb_88B40C8F_drawer : t_ElrodexOTBU
    {
        protected override FeatureBase data => dataProvider.ById("88B40C8F");
    }


    abstract class t_ElrodexOTRN : t_ElrodexSample
    {
        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.OTRN_drawer(data as OT_Rzedna, tr);
        }
    }

    abstract class t_ElrodexPrezentacja : t_ElrodexSample
    {
        protected override FeatureDrawer createDrawer()
        {
            // Presentation drawers receive the lookup built in the constructor, in addition to the
            // feature and tr.
            return new BDOT500.OTRN_PG_drawer(data as PrezentacjaGraficzna, tr, featuresFinder);
        }
    }

    class t_otrn_2511XIDH2D27_drawer : t_ElrodexOTRN
    {
        protected override FeatureBase data => dataProvider.ById("2511XIDH2D27");
    }

    class t_otrn_45881458964_Etykieta_drawer : t_ElrodexPrezentacja
    {
        protected override FeatureBase data => dataProvider.ById("45881458964");
    }

    class t_otkr_Etykieta_drawer : t_ElrodexPrezentacja
    {
        protected override FeatureBase data => dataProvider.ById("4588145896882");

        protected override FeatureDrawer createDrawer()
        {
            // This test keeps the presentation base but swaps in OTKR_PG_drawer, which gets null
            // in place of the lookup.
            return new BDOT500.OTKR_PG_drawer(data as PrezentacjaGraficzna, tr, null);
        }
    }

    class t_otdn_drawer : t_ElrodexPrezentacja
    {
        protected override FeatureBase data => dataProvider.ById("231ED2C97E3E");

        protected override FeatureDrawer createDrawer()
        {
            // This test swaps the presentation drawer for OTDN_drawer, which takes the feature as
            // OT_Budowle and no lookup.
            return new BDOT500.OTDN_drawer(data as OT_Budowle, tr);
        }
    }
}
