/*
 * Groups the OTK drawer cases. Plain cases derive from t_ot_base_drawer and pass an OT_Komunikacja
 * feature to their drawer. The etykieta and label cases derive from t_otkx_drawer, which loads the
 * GML file at dataProvider.Path in its constructor and wraps the result in a ReferencedFinderById;
 * they pass a PrezentacjaGraficzna feature to a PG drawer, and most of them pass that finder
 * along. Each concrete case overrides only data and createDrawer, and because data is
 * expression-bodied, every read calls the dataProvider accessor again.
 */
using BDOT500;
using BDOT500.DataModel;
using RenneVio.services.Drawers;
using OT = BDOT500.GML.OT;

namespace RenneVio.tests.Drawers
{
    /// <summary>
    /// Shared base for the label cases. The finder is built during construction, so subclasses can
    /// hand it to createDrawer without overriding Initialize themselves.
    /// </summary>
    abstract class t_otkx_drawer : t_ot_base_drawer
    {
        /// <summary>
        /// Lookup built from every feature the GML reader returns; the subclasses' createDrawer
        /// methods read it.
        /// </summary>
        protected global::BDOT500.Services.FeaturesProviders.ReferencedFinderById featuresFinder;
        protected t_otkx_drawer()
        {

            // The t_ot_base_drawer constructor has already run before this body, and
            // base.Initialize is then called before the GML file at dataProvider.Path is opened.
            base.Initialize();
            // The whole file is read for each new instance, so every label case constructed pays
            // for a full load.
            var gmlReader = new OT.OT_GML_Reader(dataProvider.Path);
            var ReferencedFeatures = gmlReader.Load();

            featuresFinder = new global::BDOT500.Services.FeaturesProviders.ReferencedFinderById(ReferencedFeatures);

        }
    }

    /// <summary>
    /// Plain OTKJ case with no GML loading: OTKJ_drawer receives only the feature cast to
    /// OT_Komunikacja, or null if that cast fails.
    /// </summary>
    class t_otkj_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTKJ();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKJ_drawer(data as OT_Komunikacja, tr);
        }
    }


    #region Etykiety
    /// <summary>
    /// Label counterpart of t_otkj_drawer; the featuresFinder it passes comes from the
    /// t_otkx_drawer constructor.
    /// </summary>
    class t_otkj_etykieta_drawer : t_otkx_drawer
    {
        protected override FeatureBase data => dataProvider.OTKJ_Etykieta();
        protected override FeatureDrawer createDrawer()
        {

            // featuresFinder is non-null here once construction has completed, because the base
            // constructor assigned a new finder.
            return new RenneVio.BDOT500.OTKJ_PG_drawer(data as PrezentacjaGraficzna, tr, featuresFinder);
        }
    }

    class t_otkg_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTKG();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKG_drawer(data as OT_Komunikacja, tr);
        }
    }

    /// <summary>
    /// Same pattern for OTKG: the PrezentacjaGraficzna feature and the inherited finder go to
    /// OTKG_PG_drawer.
    /// </summary>
    class t_otkg_etykieta_drawer : t_otkx_drawer
    {
        protected override FeatureBase data => dataProvider.OTKG_Etykieta();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKG_PG_drawer(data as PrezentacjaGraficzna, tr, featuresFinder);
        }
    }
    class t_otkk_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTKK();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKK_drawer(data as OT_Komunikacja, tr);
        }
    }


    /// <summary>
    /// Plain OTKC case; two label cases follow, one of them using a separate accessor and drawer.
    /// </summary>
    class t_otkc_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTKC();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKC_drawer(data as OT_Komunikacja, tr);
        }
    }
    class t_otkc_etykieta_drawer : t_otkx_drawer
    {
        protected override FeatureBase data => dataProvider.OTKC_Etykieta();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKC_PG_drawer(data as PrezentacjaGraficzna, tr, featuresFinder);
        }
    }
    /// <summary>
    /// Reads the OTKCLabel feature but draws it with OTKA_PG_drawer, not OTKC_PG_drawer.
    /// </summary>
    class t_otka_label_drawer : t_otkx_drawer
    {
        protected override FeatureBase data => dataProvider.OTKCLabel();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKA_PG_drawer(data as PrezentacjaGraficzna, tr, featuresFinder);
        }
    }


    class t_otku_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTKU();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKU_drawer(data as OT_Komunikacja, tr);
        }
    }
    class t_otku_etykieta_drawer : t_otkx_drawer
    {
        protected override FeatureBase data => dataProvider.OTKU_Etykieta();
        protected override FeatureDrawer createDrawer()
        {

            return new RenneVio.BDOT500.OTKU_PG_drawer(data as PrezentacjaGraficzna, tr, featuresFinder);
        }
    }
    class t_otkr_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTKR();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKR_drawer(data as OT_Komunikacja, tr);
        }
    }
    /// <summary>
    /// Derives from t_otkx_drawer, so the GML file is still loaded during construction.
    /// </summary>
    class t_otkr_etykieta_drawer : t_otkx_drawer
    {
        protected override FeatureBase data => dataProvider.OTKR_Etykieta();
        protected override FeatureDrawer createDrawer()
        {

            // Passes null instead of featuresFinder, so the finder loaded in the constructor is
            // not used by this drawer.
            return new RenneVio.BDOT500.OTKR_PG_drawer(data as PrezentacjaGraficzna, tr, null);
        }
    }

    class t_otkm_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTKM();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKM_drawer(data as OT_Komunikacja, tr);
        }
    }

    class t_otkz_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTKZ();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKZ_drawer(data as OT_Komunikacja, tr);
        }
    }
    class t_otkn_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTKN();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKN_drawer(data as OT_Komunikacja, tr);
        }
    }
    /// <summary>
    /// Label case for OTKN, built the same way as the other finder-using cases.
    /// </summary>
    class t_otkn_etykieta_drawer : t_otkx_drawer
    {
        protected override FeatureBase data => dataProvider.OTKN_Etykieta();
        protected override FeatureDrawer createDrawer()
        {

            return new RenneVio.BDOT500.OTKN_PG_drawer(data as PrezentacjaGraficzna, tr, featuresFinder);
        }
    }
    class t_otki_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTKI();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKI_drawer(data as OT_Komunikacja, tr);
        }
    }
    class t_otki_etykieta_drawer : t_otkx_drawer
    {
        protected override FeatureBase data => dataProvider.OTKI_Etykieta();
        protected override FeatureDrawer createDrawer()
        {

            return new RenneVio.BDOT500.OTKI_PG_drawer(data as PrezentacjaGraficzna, tr, featuresFinder);
        }
    }
    class t_otke_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTKE();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKE_drawer(data as OT_Komunikacja, tr);
        }
    }
    class t_otkt_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTKT();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKT_drawer(data as OT_Komunikacja, tr);
        }
    }
    class t_otkw_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTKW();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKW_drawer(data as OT_Komunikacja, tr);
        }
    }
    #endregion

    #region wersja 2 do testów tylko obiektów OT
    /// <summary>
    /// Reads the OTKY feature but draws it with OTKZ_drawer, the same drawer t_otkz_drawer uses for
    /// OTKZ.
    /// </summary>
    class t_otkz_drawer2 : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTKY();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKZ_drawer(data as OT_Komunikacja, tr);
        }
    }
    /// <summary>
    /// Pairs the OTKY2 feature with the line drawer OTKY_Line_drawer, cast to OT_Komunikacja.
    /// </summary>
    class t_otky_drawer2 : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTKY2();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKY_Line_drawer(data as OT_Komunikacja, tr);
        }
    }
    /// <summary>
    /// Plain OTKS case, cast to OT_Komunikacja like the others in this group.
    /// </summary>
    class t_otks_drawer : t_ot_base_drawer
    {
        protected override FeatureBase data => dataProvider.OTKS();
        protected override FeatureDrawer createDrawer()
        {
            return new RenneVio.BDOT500.OTKS_drawer(data as OT_Komunikacja, tr);
        }
    }



    #endregion
}
