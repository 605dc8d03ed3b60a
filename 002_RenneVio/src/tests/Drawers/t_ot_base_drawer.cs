/*
 * Drawer tests for OT features read from a sample GML file. The abstract base loads the provider
 * in Initialize and builds one drawer lazily from the leaf's createDrawer. In Evaluate it draws
 * after startTransaction, commits tr and expects exactly one drawn item. Leaves pick a feature
 * either by id or through provider methods such as OTBN() and cast it to the type their drawer
 * takes. Label variants extend Initialize: they read every feature of the same file into an id
 * lookup that is passed to their presentation drawer.
 */
using BDOT500;
using BDOT500.DataModel;
using BDOT500.Services.FeaturesProviders;
using BDOT500.GML.OT;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;
using ZWTests;

namespace RenneVio.tests.Drawers
{
    abstract class t_ot_base_drawer : T_TestCase
    {
        /// <summary>
        /// Cache behind the drawer property. It stays null until the first read.
        /// </summary>
        private FeatureDrawer _drawer;

        abstract protected FeatureBase data { get; }

        abstract protected FeatureDrawer createDrawer();

        /// <summary>
        /// Settable from subclasses. t_ElrodexSample assigns it in its constructor to point at
        /// another file.
        /// </summary>
        protected virtual BDOT500DataProvider dataProvider { get; set; }

        public override ErrorStatus Initialize()
        {
            string fileName = @"b:\ZWGeo\2026\SP2\development\#719 GML\sample\Wesoła\Zbiór danych GML.gml";

            dataProvider = new BDOT500DataProvider(fileName);
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Tworzenie rysownika.
        /// </summary>
        protected FeatureDrawer drawer
        {
            get
            {
                // Built once because Evaluate reads drawer twice, and both reads must reach the
                // instance that did the drawing.
                if (_drawer == null)
                {
                    _drawer = createDrawer();
                }

                return _drawer;
            }
        }

        public override void Evaluate()
        {
            // createDrawer first runs at the drawer read below this call, so the drawer is built
            // with tr as set up here.
            startTransaction();

            ErrorStatus error = drawer.Draw();
            tr.Commit();

            // The status from Draw is checked with ZWAssert.Error before the item count. The
            // commit above has already happened, whatever these checks report.
            ZWAssert.Error(error);
            ZWAssert.Equals(1, drawer.ItemsCount());
        }
    }

    class t_otbu_pga37cadf7_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.ById("PrezentacjaGraficzna.a37cadf7");

        protected override FeatureDrawer createDrawer()
        {
            // A new lookup over every provider feature is built on each createDrawer call. The
            // drawer property limits those calls to one per test.
            var items = new ReferencedFinderById(dataProvider.Features);
            return new BDOT500.OTBU_PG_drawer(data as PrezentacjaGraficzna, tr, items);
        }
    }

    class t_otsi_pg70c1bfac_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.ById("PrezentacjaGraficzna.70c1bfac");

        protected override FeatureDrawer createDrawer()
        {
            var items = new ReferencedFinderById(dataProvider.Features);
            return new BDOT500.OTSI_PG_drawer(data as PrezentacjaGraficzna, tr, null);
        }
    }

    class t_otbs_pgcdc774b4_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.ById("PrezentacjaGraficzna.cdc774b4");

        protected override FeatureDrawer createDrawer()
        {
            var items = new ReferencedFinderById(dataProvider.Features);
            return new BDOT500.OTBS_PG_drawer(data as PrezentacjaGraficzna, tr, null);
        }
    }

    class t_otbn_drawer : t_ot_base_drawer
    {
        /// <summary>
        /// data is expression-bodied, so each read calls OTBN() again. createDrawer reads it once
        /// for its drawer.
        /// </summary>
        protected override FeatureBase data => dataProvider.OTBN();

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.OTBN_drawer(data as OT_BlokBudynku, tr);
        }
    }

    class t_otbn_etykieta_drawer : t_ot_base_drawer
    {
        protected ReferencedFinderById featuresFinder;

        /// <summary>
        /// Base Initialize runs first because the reader below needs dataProvider.Path. On a non-OK
        /// status that status is returned at once and featuresFinder stays null.
        /// </summary>
        public override ErrorStatus Initialize()
        {
            ErrorStatus error = base.Initialize();
            if (error != ErrorStatus.OK)
                return error;

            // Reads the same file again with OT_GML_Reader so the lookup holds every feature, not
            // only the chosen one.
            var reader = new OT_GML_Reader(dataProvider.Path);
            featuresFinder = new ReferencedFinderById(reader.Load());

            return ErrorStatus.OK;
        }

        protected override FeatureBase data => dataProvider.OTBN_Etykieta();

        protected override FeatureDrawer createDrawer()
        {
            // The label drawer receives the lookup built in Initialize together with the feature
            // cast to PrezentacjaGraficzna.
            return new BDOT500.OTBN_PG_drawer(data as PrezentacjaGraficzna, tr, featuresFinder);
        }
    }

    class t_otbi_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTBI();

        protected override FeatureDrawer createDrawer()
        {
            // The OTBI, OTBJ and OTBD drawers all take OT_ObiektTrwaleZwiazanyZBudynkami. The
            // OTBN, OTBA, OTBL and OTBP drawers take OT_BlokBudynku.
            return new BDOT500.OTBI_drawer(data as OT_ObiektTrwaleZwiazanyZBudynkami, tr);
        }
    }

    class t_otbj_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTBJ();

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.OTBJ_drawer(data as OT_ObiektTrwaleZwiazanyZBudynkami, tr);
        }
    }

    class t_otbb_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTBB();

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.OTBB_drawer(data as OT_BudynekNiewykazanyWEGIB, tr);
        }
    }

    class t_otbd_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTBD();

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.OTBD_drawer(data as OT_ObiektTrwaleZwiazanyZBudynkami, tr);
        }
    }

    class t_otbd_etykieta_drawer : t_ot_base_drawer
    {
        protected ReferencedFinderById featuresFinder;

        public override ErrorStatus Initialize()
        {
            // This is the same two-step Initialize as t_otbn_etykieta_drawer: base first, stop on
            // a non-OK status, then build a lookup over the whole file.
            ErrorStatus error = base.Initialize();
            if (error != ErrorStatus.OK)
                return error;

            var reader = new OT_GML_Reader(dataProvider.Path);
            featuresFinder = new ReferencedFinderById(reader.Load());

            return ErrorStatus.OK;
        }

        protected override FeatureBase data => dataProvider.OTBD_Etykieta();

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.OTBD_PG_drawer(data as PrezentacjaGraficzna, tr, featuresFinder);
        }
    }

    class t_otba_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTBA();

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.OTBA_drawer(data as OT_BlokBudynku, tr);
        }
    }

    class t_otba_etykieta_drawer : t_ot_base_drawer
    {
        protected ReferencedFinderById featuresFinder;

        public override ErrorStatus Initialize()
        {
            // This is the same two-step Initialize as the other label tests, so the OTBA label
            // drawer gets a lookup over every feature of the file.
            ErrorStatus error = base.Initialize();
            if (error != ErrorStatus.OK)
                return error;

            var reader = new OT_GML_Reader(dataProvider.Path);
            featuresFinder = new ReferencedFinderById(reader.Load());

            return ErrorStatus.OK;
        }

        protected override FeatureBase data => dataProvider.OTBA_Etykieta();

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.OTBA_PG_drawer(data as PrezentacjaGraficzna, tr, featuresFinder);
        }
    }

    class t_otbl_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTBL();

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.OTBL_drawer(data as OT_BlokBudynku, tr);
        }
    }

    class t_otbl_etykieta_drawer : t_ot_base_drawer
    {
        protected ReferencedFinderById featuresFinder;

        public override ErrorStatus Initialize()
        {
            // This is the same two-step Initialize as the other label tests, so featuresFinder is
            // set only when the base load returned OK.
            ErrorStatus error = base.Initialize();
            if (error != ErrorStatus.OK)
                return error;

            var reader = new OT_GML_Reader(dataProvider.Path);
            featuresFinder = new ReferencedFinderById(reader.Load());

            return ErrorStatus.OK;
        }

        protected override FeatureBase data => dataProvider.OTBL_Etykieta();

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.OTBL_PG_drawer(data as PrezentacjaGraficzna, tr, featuresFinder);
        }
    }

    class t_otbp_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTBP();

        protected override FeatureDrawer createDrawer()
        {
            return new BDOT500.OTBP_drawer(data as OT_BlokBudynku, tr);
        }
    }
}
