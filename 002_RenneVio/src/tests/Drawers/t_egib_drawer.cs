/*
 * Drawer tests for EGIB features loaded from a sample GML file. t_egib_drawer loads the provider
 * in Initialize. In Evaluate it creates one drawer lazily, draws, commits tr and expects exactly
 * one drawn item. Each leaf picks a feature id and a drawer class. Label tests also read every
 * feature into an id lookup handed to presentation drawers. Two tests work differently. One draws
 * every feature of a single type through DrawersFactory and prints failures via an event. The
 * other draws two non-graphic sample objects and reads them back from model space to check their
 * count and order.
 */
using System;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.GML.EGIB;
using BDOT500.Services.FeaturesProviders;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;
using ZWTests;

namespace RenneVio.tests.Drawers
{
    abstract class t_egib_drawer : T_TestCase
    {
        /// <summary>
        /// Cache behind the drawer property. It stays null until the property is first read.
        /// </summary>
        private FeatureDrawer _drawer;

        abstract protected FeatureBase data { get; }

        abstract protected FeatureDrawer createDrawer();

        /// <summary>
        /// Set by Initialize. The leaves' expression-bodied data properties query it by id again on
        /// each read.
        /// </summary>
        protected virtual EGIBDataProvider dataProvider { get; set; }

        public override ErrorStatus Initialize()
        {
            string fileName = @"b:\ZWGeo\2026\SP2\development\#719 GML\sample\przykład od Dalvevia\6640.1384.2025-EGiB.gml";
            dataProvider = new EGIBDataProvider(fileName);

            return ErrorStatus.OK;
        }

        public override void Evaluate()
        {
            // The drawer is first read below this call, so createDrawer runs after
            // startTransaction and receives tr as set up here.
            startTransaction();

            ErrorStatus error = drawer.Draw();
            // The commit happens before the checks, so the assertions inspect only the returned
            // status and the drawer's own item count.
            tr.Commit();

            ZWAssert.Error(error);
            // Each test in this family expects its single feature to yield exactly one drawn item.
            ZWAssert.Equals(1, drawer.ItemsCount());
        }

        /// <summary>
        /// Tworzenie rysownika.
        /// </summary>
        protected FeatureDrawer drawer
        {
            get
            {
                // Lazy creation makes Draw and ItemsCount in Evaluate act on the same instance.
                // Creating a drawer on each read would query one that never drew.
                if (_drawer == null)
                {
                    _drawer = createDrawer();
                }

                return _drawer;
            }
        }
    }

    abstract class t_egib_Label_drawer : t_egib_drawer
    {
        protected ReferencedFinderById featuresFinder;

        protected t_egib_Label_drawer()
        {
            // Initialize is called here so that dataProvider exists before its Path is read below.
            // Without this call, Path would be read through a null reference.
            base.Initialize();

            string fileName = dataProvider.Path;
            // Reads the provider's own file again so the lookup holds every feature, not only the
            // one under test.
            var reader = new EGIB_GML_Reader(fileName);
            var features = reader.Load();
            featuresFinder = new ReferencedFinderById(features);
        }
    }

    class t_epgp_00db8b9a_drawer : t_egib_drawer
    {
        protected override FeatureBase data => dataProvider.ById("00db8b9a");

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.EGPG_drawer(data as EGB_PunktGraniczny, tr);
        }
    }

    class t_egde_4e2c58e8_drawer : t_egib_drawer
    {
        protected override FeatureBase data => dataProvider.ById("4e2c58e8");

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.EGDE_drawer(data as EGB_DzialkaEwidencyjna, tr);
        }
    }
    class t_egje_97e1a573_drawer : t_egib_drawer
    {
        protected override FeatureBase data => dataProvider.ById("97e1a573");

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.EGJE_drawer(data as EGB_JednostkaEwidencyjna, tr);
        }
    }

    class t_egoe_7ac26779_drawer : t_egib_drawer
    {
        protected override FeatureBase data => dataProvider.ById("7ac26779");

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.EGOE_drawer(data as EGB_ObrebEwidencyjny, tr);
        }
    }

    class t_egug_b338bd1a_drawer : t_egib_drawer
    {
        protected override FeatureBase data => dataProvider.ById("b338bd1a");

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.EGUG_drawer(data as EGB_KonturUzytkuGruntowego, tr);
        }
    }

    class t_egkk_4fcd71a7_drawer : t_egib_drawer
    {
        protected override FeatureBase data => dataProvider.ById("4fcd71a7");

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.EGKK_drawer(data as EGB_KonturKlasyfikacyjny, tr);
        }
    }

    class t_egbu_eda3faf5_drawer : t_egib_drawer
    {
        protected override FeatureBase data => dataProvider.ById("eda3faf5");

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.EGBU_drawer(data as EGB_Budynek, tr);
        }
    }

    class t_egba_899b16d4_drawer : t_egib_drawer
    {
        protected override FeatureBase data => dataProvider.ById("899b16d4");

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.EGBA_drawer(data as EGB_BlokBudynku, tr);
        }
    }

    class t_egbo_f048ae0c_drawer : t_egib_drawer
    {
        protected override FeatureBase data => dataProvider.ById("f048ae0c");

        protected override FeatureDrawer createDrawer()
        {
            // This test and the next both cast to EGB_ObiektTrwaleZwiazanyZBudynkiem but use
            // different drawers: EGBO_Punkt_drawer here and EGBS_drawer below.
            return new BDOT500.EGBO_Punkt_drawer(data as EGB_ObiektTrwaleZwiazanyZBudynkiem, tr);
        }
    }

    class t_egbs_080fa23c_drawer : t_egib_drawer
    {
        protected override FeatureBase data => dataProvider.ById("080fa23c");

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.EGBS_drawer(data as EGB_ObiektTrwaleZwiazanyZBudynkiem, tr);
        }
    }

    class t_egib_budynki : T_TestCase
    {
        /// <summary>
        /// Subscribed in Initialize and invoked with ?., so a missing subscription skips reporting
        /// instead of throwing. Each call to Initialize adds one more handler, so each error then
        /// prints once per handler.
        /// </summary>
        EventHandler<ErrorArgs> ErrorOcured;

        protected virtual EGIBDataProvider dataProvider { get; set; }

        public override ErrorStatus Initialize()
        {
            string fileName = @"b:\ZWGeo\2026\SP2\development\#719 GML\sample\przykład od Dalvevia\6640.1384.2025-EGiB.gml";

            dataProvider = new EGIBDataProvider(fileName);

            ErrorOcured += OnErrorOcured;

            return ErrorStatus.OK;
        }

        void OnErrorOcured(object sender, ErrorArgs e)
        {
            ZWPrinter.Print(e.ToString());
        }

        public override void Evaluate()
        {
            startTransaction();
            // The factory gets the linetypes path, an id lookup over every loaded feature, and tr.
            // Create then returns a drawer for each feature passed to it.
            DrawersFactory factory = new DrawersFactory(PlugInApplication.Appdata.LinetypesPath, new ReferencedFinderById(dataProvider.Features), tr: tr);
            foreach (FeatureBase feature in dataProvider.Features)
            {
                // Only features of this type are drawn. A failing draw is reported through the
                // event and the loop continues. There is no assertion, so errors show up only as
                // printed text.
                if (feature is EGB_ObiektTrwaleZwiazanyZBudynkiem)
                {
                    ErrorStatus error = factory.Create(feature).Draw();
                    if (error != ErrorStatus.OK)
                        ErrorOcured?.Invoke(this, new ErrorArgs(error));
                }
            }
            // A single commit covers every drawing made in the loop.
            tr.Commit();
        }
    }

    class t_egde_Opis_1372859631_drawer : t_egib_Label_drawer
    {
        protected override FeatureBase data => dataProvider.ById("1372859631");

        protected override FeatureDrawer createDrawer()
        {
            // This drawer takes the feature as EGB_PrezentacjaGraficzna, while the two label tests
            // below cast to PrezentacjaGraficzna.
            return new BDOT500.EGDE_PG_drawer(data as EGB_PrezentacjaGraficzna, tr, featuresFinder);
        }
    }

    class t_egbu_Opis_101568226_drawer : t_egib_Label_drawer
    {
        protected override FeatureBase data => dataProvider.ById("101568226");

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.EGBU_PG_drawer(data as PrezentacjaGraficzna, tr, featuresFinder);
        }
    }

    class t_egbo_706302924_Podpora_drawer : t_egib_Label_drawer
    {
        protected override FeatureBase data => dataProvider.ById("706302924");

        protected override FeatureDrawer createDrawer()
        {
            // OTBO_PG_drawer is used here on a feature from the EGIB file, with the lookup built
            // from that same file.
            return new BDOT500.OTBO_PG_drawer(data as PrezentacjaGraficzna, tr, featuresFinder);
        }
    }

    class t_egib_niegraficzne : T_TestCase
    {
        public override void Evaluate()
        {
            // The first transaction stores the two non-graphic sample objects. It is committed
            // before the read-back, which runs in a second transaction.
            startTransaction();
            var adres = EGIB_SampleDataToExport.AdresNieruchomosci;
            new BDOT500.EGIB_NoGraphics_drawer(adres, tr).Draw();

            var osoba = EGIB_SampleDataToExport.OsobaFizyczna;
            new BDOT500.EGIB_NoGraphics_drawer(osoba, tr).Draw();
            tr.Commit();

            startTransaction();
            Database db = HostApplicationServices.WorkingDatabase;
            BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            // Collects every feature stored on model space through Map_DataStoreByXRecord. The
            // count of 2 holds only if model space held no such stored features before this test.
            var all = new Map_DataStoreByXRecord(blockTable[BlockTableRecord.ModelSpace], tr).GetAllFeatures();
            tr.Commit();
            ZWAssert.Equals(all.Count, 2);
            // The order checks rely on GetAllFeatures returning features in the order they were
            // drawn: adres first, then osoba.
            ZWAssert.Equals(all[0].GetType(), adres.GetType());
            ZWAssert.Equals(all[1].GetType(), osoba.GetType());
        }
    }
}
