/*
 * Loads a BDOT500 GML data set once into a collection shared by every instance and hands drawer
 * tests typed features picked by fixed IDs. The constructor reads its path through OT_GML_Reader
 * only while the static collection is still null. Load reads further files and appends their
 * features to that same collection. Each named accessor passes one hard-coded ID to Features.ByID
 * and casts the result with as, so a feature of another type comes back as null instead of raising
 * a cast error. ById and the Features property expose the same shared collection for lookups no
 * accessor covers.
 */
using BDOT500.DataModel;
using BDOT500.GML.OT;

namespace RenneVio.tests.Drawers
{
    /// <summary>
    /// The class is not static, yet all the data it reads lives in the static features field, so
    /// instances differ only in their Path value.
    /// </summary>
    class BDOT500DataProvider
    {
        /// <summary>
        /// Static, so a single collection lives as long as the type and is shared by all
        /// BDOT500DataProvider instances and every test that uses them; anything added through Load
        /// stays visible to later tests.
        /// </summary>
        private static Features features;

        /// <summary>
        /// Holds the constructor's path. Only the first construction reads it; later instances keep
        /// their own path while the shared features still come from the first file.
        /// </summary>
        public string Path;

        /// <summary>
        /// Example: new BDOT500DataProvider("a.gml") reads a.gml. A later new
        /// BDOT500DataProvider("b.gml") sets Path to b.gml but skips reading, so lookups still see
        /// the features of a.gml until Load("b.gml") is called.
        /// </summary>
        public BDOT500DataProvider(string path)
        {
            Path = path;
            // The null check makes the read happen once per type lifetime. If the reader throws
            // here, features is never assigned and stays null, so the next construction tries to
            // read again.
            if (features == null)
            {
                OT_GML_Reader gmlReader = new OT_GML_Reader(Path);
                // The reader output is wrapped in a new Features collection, and that object
                // becomes the shared cache for all instances.
                features = new Features(gmlReader.Load());
            }
        }
        /// <summary>
        /// Appends features from another file to the shared collection one at a time through
        /// Features.Add. It relies on features already being set, which holds once any instance
        /// exists, because the constructor either assigns the field or throws. How Add treats an ID
        /// that is already present is decided by Features.
        /// </summary>
        public void Load(string path)
        {
            OT_GML_Reader gmlReader = new OT_GML_Reader(path);
            // The file's output goes into its own temporary Features first, and the loop
            // enumerates that collection in its order. The temporary is dropped once every item is
            // in the shared one.
            foreach (var f in new Features(gmlReader.Load()))
            {
                features.Add(f);
            }
        }
        /// <summary>
        /// Every accessor below follows this pattern: one fixed ID goes into the shared collection,
        /// then an as cast to the type the test expects. The IDs only find features when the loaded
        /// data contains them, so the results depend on which file was cached first and what was
        /// appended later.
        /// </summary>
        internal OT_Rzedna OTRN()
        {
            return features.ByID("015b7a9b") as OT_Rzedna;
        }

        /// <summary>
        /// Accessors that return PrezentacjaGraficzna cast to that type rather than to an OT_
        /// class. A test gets the stored presentation object for the ID, or null if that ID holds a
        /// different kind of feature.
        /// </summary>
        internal PrezentacjaGraficzna OTRN_Etykieta()
        {
            return features.ByID("1843333559") as PrezentacjaGraficzna;
        }

        /// <summary>
        /// OTOO, OTOF and OTOB share a return type but read three different IDs, so each gives its
        /// own feature object.
        /// </summary>
        internal OT_Ogrodzenia OTOO()
        {
            return features.ByID("BE6FBA31") as OT_Ogrodzenia;
        }

        internal OT_Ogrodzenia OTOF()
        {
            return features.ByID("33582147") as OT_Ogrodzenia;
        }

        internal OT_Ogrodzenia OTOB()
        {
            return features.ByID("a5c5cc01") as OT_Ogrodzenia;
        }

        internal OT_Wody OTWP()
        {
            return features.ByID("1b6ca27e") as OT_Wody;
        }

        internal PrezentacjaGraficzna OTWP_Etykieta()
        {
            return features.ByID("253507689") as PrezentacjaGraficzna;
        }

        /// <summary>
        /// The cast switches to OT_Skarpa here, and OTRU further down uses the same type. An ID
        /// whose stored feature is another OT_ class yields null, not an exception.
        /// </summary>
        internal OT_Skarpa OTRK()
        {
            return features.ByID("2a61bdd3") as OT_Skarpa;
        }

        internal OT_ZagospodarowanieTerenu OTZT()
        {
            return features.ByID("6e31d896") as OT_ZagospodarowanieTerenu;
        }

        internal OT_ZagospodarowanieTerenu OTZI()
        {
            return features.ByID("6e31d896") as OT_ZagospodarowanieTerenu;
        }

        internal OT_ZagospodarowanieTerenu OTZC()
        {
            return features.ByID("7a1fe7eb") as OT_ZagospodarowanieTerenu;
        }

        internal OT_ZagospodarowanieTerenu OTZZ()
        {
            return features.ByID("90152459") as OT_ZagospodarowanieTerenu;
        }

        internal OT_ZagospodarowanieTerenu OTZG()
        {
            return features.ByID("f4c21c791caf") as OT_ZagospodarowanieTerenu;
        }

        internal OT_ZagospodarowanieTerenu OTZL()
        {
            return features.ByID("61f883ef0e64") as OT_ZagospodarowanieTerenu;
        }

        internal PrezentacjaGraficzna OTKCLabel()
        {
            return features.ByID("9691996354") as PrezentacjaGraficzna;
        }

        /// <summary>
        /// OTWP2 reads a different ID from OTWP, so the two accessors return separate OT_Wody
        /// objects from the same collection.
        /// </summary>
        internal OT_Wody OTWP2()
        {
            return features.ByID("36cf4a80cf9d") as OT_Wody;
        }

        internal OT_Wody OTWO()
        {
            return features.ByID("d9c997e9af38") as OT_Wody;
        }

        internal PrezentacjaGraficzna OTWI_Etykieta()
        {
            return features.ByID("4767168107") as PrezentacjaGraficzna;
        }

        internal OT_Wody OTWI()
        {
            return features.ByID("7cbac4871a5a") as OT_Wody;
        }

        internal PrezentacjaGraficzna OTWI_Etykieta2()
        {
            return features.ByID("4767168101") as PrezentacjaGraficzna;
        }

        /// <summary>
        /// The suffix is part of the name only. The lookup runs exactly like OTWI's, with its own
        /// ID.
        /// </summary>
        internal OT_Wody OTWI_Point()
        {
            return features.ByID("3a20c6347ec1") as OT_Wody;
        }

        internal OT_Wody OTWI2()
        {
            return features.ByID("e7e8e2d7c769") as OT_Wody;
        }

        internal OT_Wody OTWT()
        {
            return features.ByID("e2907b409e54") as OT_Wody;
        }

        internal OT_Wody OTWZ()
        {
            return features.ByID("ab6306648aec") as OT_Wody;
        }

        internal PrezentacjaGraficzna OTWL_Etykieta()
        {
            return features.ByID("4767168090") as PrezentacjaGraficzna;
        }

        internal OT_Wody OTWL()
        {
            return features.ByID("717c59982eda") as OT_Wody;
        }

        internal PrezentacjaGraficzna OTWJ_Etykieta()
        {
            return features.ByID("4767168086") as PrezentacjaGraficzna;
        }

        internal OT_Wody OTWJ()
        {
            return features.ByID("f9adcd4ff431") as OT_Wody;
        }

        internal PrezentacjaGraficzna OTWM_Etykieta()
        {
            return features.ByID("4767168082") as PrezentacjaGraficzna;
        }

        internal OT_Wody OTWM()
        {
            return features.ByID("9a72b56c2248") as OT_Wody;
        }

        internal OT_Wody OTWG()
        {
            return features.ByID("3d90e4a3a6ef") as OT_Wody;
        }

        internal OT_Wody OTWW()
        {
            return features.ByID("46d007b79774") as OT_Wody;
        }

        internal PrezentacjaGraficzna OTWS_Etykieta()
        {
            return features.ByID("4767168066") as PrezentacjaGraficzna;
        }

        internal OT_Wody OTWS()
        {
            return features.ByID("f7299d1f0a4d") as OT_Wody;
        }

        internal PrezentacjaGraficzna OTWP_Etykieta2()
        {
            return features.ByID("4767168063") as PrezentacjaGraficzna;
        }

        internal PrezentacjaGraficzna OTWO_Etykieta()
        {
            return features.ByID("4767168111") as PrezentacjaGraficzna;
        }

        internal OT_Skarpa OTRU()
        {
            return features.ByID("05665dab1225") as OT_Skarpa;
        }

        /// <summary>
        /// Building-related accessors from here on cast to OT_BlokBudynku,
        /// OT_ObiektTrwaleZwiazanyZBudynkami or OT_BudynekNiewykazanyWEGIB. The cast type must
        /// match what the reader created for the ID, or the caller receives null.
        /// </summary>
        internal OT_BlokBudynku OTBN()
        {
            return features.ByID("c6679dc6bec8") as OT_BlokBudynku;
        }

        internal PrezentacjaGraficzna OTBN_Etykieta()
        {
            return features.ByID("5176078305") as PrezentacjaGraficzna;
        }

        internal OT_ObiektTrwaleZwiazanyZBudynkami OTBI()
        {
            return features.ByID("a75245ee902a") as OT_ObiektTrwaleZwiazanyZBudynkami;
        }

        internal OT_ObiektTrwaleZwiazanyZBudynkami OTBJ()
        {
            return features.ByID("eb5a1a8909ae") as OT_ObiektTrwaleZwiazanyZBudynkami;
        }

        internal OT_BudynekNiewykazanyWEGIB OTBB()
        {
            return features.ByID("3e3ea200bbc1") as OT_BudynekNiewykazanyWEGIB;
        }

        internal OT_ObiektTrwaleZwiazanyZBudynkami OTBD()
        {
            return features.ByID("a52a3b78032b") as OT_ObiektTrwaleZwiazanyZBudynkami;
        }

        internal PrezentacjaGraficzna OTBD_Etykieta()
        {
            return features.ByID("5893803458") as PrezentacjaGraficzna;
        }

        internal OT_BlokBudynku OTBA()
        {
            return features.ByID("b4d033f0e468") as OT_BlokBudynku;
        }

        internal PrezentacjaGraficzna OTBA_Etykieta()
        {
            return features.ByID("5572650722") as PrezentacjaGraficzna;
        }

        internal OT_BlokBudynku OTBL()
        {
            return features.ByID("27143eb421ac") as OT_BlokBudynku;
        }

        internal PrezentacjaGraficzna OTBL_Etykieta()
        {
            return features.ByID("2759627252") as PrezentacjaGraficzna;
        }

        internal OT_BlokBudynku OTBP()
        {
            return features.ByID("3fefeb4465c3") as OT_BlokBudynku;
        }

        internal PrezentacjaGraficzna OTBP_Etykieta()
        {
            return features.ByID("6778660948") as PrezentacjaGraficzna;
        }

        internal OT_BlokBudynku OTBY()
        {
            return features.ByID("9a30ccc71f0e") as OT_BlokBudynku;
        }

        internal OT_BlokBudynku OTBZ()
        {
            return features.ByID("eb20b8240a63") as OT_BlokBudynku;
        }

        internal PrezentacjaGraficzna OTBY_Etykieta()
        {
            return features.ByID("2847615993") as PrezentacjaGraficzna;
        }

        internal OT_ObiektTrwaleZwiazanyZBudynkami OTBO()
        {
            return features.ByID("3e335cfcbcea") as OT_ObiektTrwaleZwiazanyZBudynkami;
        }

        internal OT_ObiektTrwaleZwiazanyZBudynkami OTBO2()
        {
            return features.ByID("c5c7122554b8") as OT_ObiektTrwaleZwiazanyZBudynkami;
        }

        internal OT_ObiektTrwaleZwiazanyZBudynkami OTBO_Point()
        {
            return features.ByID("f825885b5ec0") as OT_ObiektTrwaleZwiazanyZBudynkami;
        }

        internal PrezentacjaGraficzna OTBR_Etykieta()
        {
            return features.ByID("9535456337") as PrezentacjaGraficzna;
        }

        internal OT_ObiektTrwaleZwiazanyZBudynkami OTBR()
        {
            return features.ByID("c70c1fea8c20") as OT_ObiektTrwaleZwiazanyZBudynkami;
        }

        internal OT_ObiektTrwaleZwiazanyZBudynkami OTBS()
        {
            return features.ByID("3c8b33f5f956") as OT_ObiektTrwaleZwiazanyZBudynkami;
        }

        internal OT_ObiektTrwaleZwiazanyZBudynkami OTBT()
        {
            return features.ByID("393f8d739d7e") as OT_ObiektTrwaleZwiazanyZBudynkami;
        }

        internal OT_ObiektTrwaleZwiazanyZBudynkami OTBW()
        {
            return features.ByID("87f4d305eb14") as OT_ObiektTrwaleZwiazanyZBudynkami;
        }

        /// <summary>
        /// OT_Budowle accessors, including the _Point and _Point2 variants, each read their own ID.
        /// A test that expects a particular geometry gets whatever the stored feature holds for
        /// that ID.
        /// </summary>
        internal OT_Budowle OTDK()
        {
            return features.ByID("163e413f82f3") as OT_Budowle;
        }

        internal OT_Budowle OTDO()
        {
            return features.ByID("81947808d179") as OT_Budowle;
        }

        internal OT_Budowle OTDF()
        {
            return features.ByID("d61b07b572c4") as OT_Budowle;
        }

        internal OT_Budowle OTDT()
        {
            return features.ByID("a0a54751fd72") as OT_Budowle;
        }

        internal OT_Budowle OTDT_Point()
        {
            return features.ByID("32d36f726ad6") as OT_Budowle;
        }

        internal OT_Budowle OTDT_Point2()
        {
            return features.ByID("3a84e8bb0c7c") as OT_Budowle;
        }

        internal OT_Budowle OTDP()
        {
            return features.ByID("05a34c24171e") as OT_Budowle;
        }

        internal OT_Budowle OTDP_Point()
        {
            return features.ByID("0221863a8d8f") as OT_Budowle;
        }

        internal OT_Budowle OTDD()
        {
            return features.ByID("c72db00026c6") as OT_Budowle;
        }

        internal OT_Budowle OTDD_Point()
        {
            return features.ByID("8f506463eb9b") as OT_Budowle;
        }

        internal OT_Budowle OTDI_Point()
        {
            return features.ByID("ea3a9b6176bd") as OT_Budowle;
        }

        /// <summary>
        /// OT_Komunikacja accessors alternate with PrezentacjaGraficzna ones. Each pair reads
        /// unrelated IDs, so the names alone tie a label object to a feature; the lookup itself
        /// does not.
        /// </summary>
        internal OT_Komunikacja OTKG()
        {
            return features.ByID("53901591a614") as OT_Komunikacja;
        }

        internal PrezentacjaGraficzna OTKG_Etykieta()
        {
            return features.ByID("9797099310") as PrezentacjaGraficzna;
        }

        internal OT_Komunikacja OTKC()
        {
            return features.ByID("1b7f41b74c0e") as OT_Komunikacja;
        }

        internal PrezentacjaGraficzna OTKC_Etykieta()
        {
            return features.ByID("9797099307") as PrezentacjaGraficzna;
        }

        internal OT_Komunikacja OTKK()
        {
            return features.ByID("c9e3c12a67aa") as OT_Komunikacja;
        }

        internal OT_Komunikacja OTKJ()
        {
            return features.ByID("94c154da8010") as OT_Komunikacja;
        }

        internal PrezentacjaGraficzna OTKJ_Etykieta()
        {
            return features.ByID("9797099303") as PrezentacjaGraficzna;
        }

        internal OT_Komunikacja OTKM()
        {
            return features.ByID("06deb31fe101") as OT_Komunikacja;
        }

        internal OT_Komunikacja OTKU()
        {
            return features.ByID("0e33e243b5d3") as OT_Komunikacja;
        }

        internal PrezentacjaGraficzna OTKU_Etykieta()
        {
            return features.ByID("4349951440") as PrezentacjaGraficzna;
        }

        internal OT_Komunikacja OTKN()
        {
            return features.ByID("196d0ca2c733") as OT_Komunikacja;
        }

        internal PrezentacjaGraficzna OTKN_Etykieta()
        {
            return features.ByID("5383355736") as PrezentacjaGraficzna;
        }

        internal OT_Komunikacja OTKI()
        {
            return features.ByID("f2a07977681e") as OT_Komunikacja;
        }

        internal PrezentacjaGraficzna OTKI_Etykieta()
        {
            return features.ByID("5383355729") as PrezentacjaGraficzna;
        }

        internal OT_Komunikacja OTKE()
        {
            return features.ByID("2bca57d7ae74") as OT_Komunikacja;
        }

        internal OT_Komunikacja OTKR()
        {
            return features.ByID("21e079ef5a3d") as OT_Komunikacja;
        }

        internal PrezentacjaGraficzna OTKR_Etykieta()
        {
            return features.ByID("3460832345") as PrezentacjaGraficzna;
        }

        internal OT_Komunikacja OTKT()
        {
            return features.ByID("639397e88458") as OT_Komunikacja;
        }

        internal OT_Komunikacja OTKW()
        {
            return features.ByID("c84973ea7956") as OT_Komunikacja;
        }

        internal OT_Komunikacja OTKZ()
        {
            return features.ByID("8ce5680b11bb") as OT_Komunikacja;
        }

        internal OT_Komunikacja OTKY()
        {
            return features.ByID("f5f0713d344a") as OT_Komunikacja;
        }

        internal OT_Komunikacja OTKY2()
        {
            return features.ByID("d2cfa5578823") as OT_Komunikacja;
        }

        internal OT_Komunikacja OTKS()
        {
            return features.ByID("5bf6e71e3160") as OT_Komunikacja;
        }

        /// <summary>
        /// Passes any ID straight to Features.ByID without a cast. The caller then checks or casts
        /// the FeatureBase itself, which makes this the route for features no named accessor
        /// covers.
        /// </summary>
        internal FeatureBase ById(string id)
        {
            return features.ByID(id);
        }

        /// <summary>
        /// The property is read-only, but it returns the shared collection itself, so callers can
        /// still call Add on it and change what every instance sees.
        /// </summary>
        public Features Features { get => features;}
    }
}
