/*
 * Loads GESUT GML data through GES_GML_Reader into a static Features collection that every
 * instance of this class shares, and gives drawer tests typed features by fixed IDs. The first
 * construction reads its path while the collection is still null; later constructions only record
 * their own path. Load appends the features of further files to that same collection. The named
 * accessors cast ByID results with as to GES_ classes or PrezentacjaGraficzna, so a type mismatch
 * yields null.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.GML.GESUT;

namespace RenneVio.tests.Drawers
{
    class GESUTDataProvider
    {
        /// <summary>
        /// A static field is per class, so this cache is separate from the ones in the BDOT500 and
        /// EGIB providers; loading one never fills the others.
        /// </summary>
        private static Features features;

        public string Path;

        /// <summary>
        /// Example: constructing with "x.gml" and then with "y.gml" leaves the data from x.gml in
        /// place, because the second call sees features as non-null and skips reading.
        /// </summary>
        public GESUTDataProvider(string path)
        {
            Path = path;
            if (features == null)
            {
                GES_GML_Reader gmlReader = new GES_GML_Reader(Path);
                features = new Features(gmlReader.Load());
            }
        }

        /// <summary>
        /// Reads the file fully into a temporary Features before adding anything to the shared
        /// collection, so a reader exception leaves the shared data unchanged.
        /// </summary>
        public void Load(string path)
        {
            GES_GML_Reader gmlReader = new GES_GML_Reader(path);
            foreach (var f in new Features(gmlReader.Load()))
            {
                features.Add(f);
            }
        }

        /// <summary>
        /// This is the uncast lookup, for IDs that have no named accessor below.
        /// </summary>
        internal FeatureBase ById(string id)
        {
            return features.ByID(id);
        }

        /// <summary>
        /// Returns the live shared collection, not a copy, so additions made through it reach every
        /// GESUTDataProvider instance.
        /// </summary>
        public Features Features { get => features;}

        /// <summary>
        /// Each accessor from here on hard-codes one ID and casts to the GES_ type its test
        /// expects. The Double variants read their own distinct IDs.
        /// </summary>
        internal GES_PrzewodWodociagowy SUWP()
        {
            return features.ByID("e73ae436065d") as GES_PrzewodWodociagowy;
        }

        internal GES_PrzewodWodociagowy SUWPDouble()
        {
            return features.ByID("a79f7179bf9f") as GES_PrzewodWodociagowy;
        }

        /// <summary>
        /// A presentation lookup cast to PrezentacjaGraficzna. A test gets null if the ID names a
        /// feature of another class.
        /// </summary>
        internal PrezentacjaGraficzna SUWP_Etykieta()
        {
            return features.ByID("9948446032") as PrezentacjaGraficzna;
        }

        /// <summary>
        /// The _sur, _line and _point variants share the GES_UrzadzeniaSiecWodociagowa type but
        /// read separate IDs, so each returns its own feature.
        /// </summary>
        internal GES_UrzadzeniaSiecWodociagowa SUWU_sur()
        {
            return features.ByID("b522d0c972a1") as GES_UrzadzeniaSiecWodociagowa;
        }

        internal GES_UrzadzeniaSiecWodociagowa SUWU_line()
        {
            return features.ByID("d7e3203dbabf") as GES_UrzadzeniaSiecWodociagowa;
        }

        internal GES_UrzadzeniaSiecWodociagowa SUWU_point()
        {
            return features.ByID("d9f7fb3f73d1") as GES_UrzadzeniaSiecWodociagowa;
        }

        internal GES_UrzadzeniaSiecWodociagowa SUWW_point()
        {
            return features.ByID("668a50bf915a") as GES_UrzadzeniaSiecWodociagowa;
        }

        internal PrezentacjaGraficzna SUWU_Etykieta()
        {
            return features.ByID("1118677825") as PrezentacjaGraficzna;
        }

        internal PrezentacjaGraficzna SUWR_Etykieta()
        {
            return features.ByID("6616621538") as PrezentacjaGraficzna;
        }

        internal GES_UrzadzeniaSiecWodociagowa SUWR()
        {
            return features.ByID("03f966e40e7d") as GES_UrzadzeniaSiecWodociagowa;
        }

        internal GES_UrzadzeniaSiecWodociagowa SUWH_point()
        {
            return features.ByID("df033019f538") as GES_UrzadzeniaSiecWodociagowa;
        }

        internal GES_UrzadzeniaSiecWodociagowa SUWD_point()
        {
            return features.ByID("aed90d070da4") as GES_UrzadzeniaSiecWodociagowa;
        }

        internal GES_UrzadzeniaSiecWodociagowa SUWS_point()
        {
            return features.ByID("9c35e4516d7e") as GES_UrzadzeniaSiecWodociagowa;
        }

        internal GES_UrzadzeniaSiecWodociagowa SUWG_point()
        {
            return features.ByID("407de2d9608d") as GES_UrzadzeniaSiecWodociagowa;
        }

        /// <summary>
        /// The accessors from here on use the GES_PrzewodKanalizacyjny and
        /// GES_UrzadzeniaSiecKanalizacyjna types.
        /// </summary>
        internal GES_PrzewodKanalizacyjny SUKP()
        {
            return features.ByID("71f7e42adfa4") as GES_PrzewodKanalizacyjny;
        }

        internal GES_PrzewodKanalizacyjny SUKPDouble()
        {
            return features.ByID("9d09abf107e8") as GES_PrzewodKanalizacyjny;
        }

        internal PrezentacjaGraficzna SUKP_Etykieta()
        {
            return features.ByID("3501165915") as PrezentacjaGraficzna;
        }

        internal GES_UrzadzeniaSiecKanalizacyjna SUKU_line()
        {
            return features.ByID("6403631cef48") as GES_UrzadzeniaSiecKanalizacyjna;
        }

        internal GES_UrzadzeniaSiecKanalizacyjna SUKU_surface()
        {
            return features.ByID("281b846f9e9f") as GES_UrzadzeniaSiecKanalizacyjna;
        }

        internal PrezentacjaGraficzna SUKU_Etykieta()
        {
            return features.ByID("5330866735") as PrezentacjaGraficzna;
        }

        internal GES_UrzadzeniaSiecKanalizacyjna SUKU_point()
        {
            return features.ByID("e4820616354a") as GES_UrzadzeniaSiecKanalizacyjna;
        }

        internal GES_UrzadzeniaSiecKanalizacyjna SUKW_point()
        {
            return features.ByID("da40eb9fc6a7") as GES_UrzadzeniaSiecKanalizacyjna;
        }

        internal GES_UrzadzeniaSiecKanalizacyjna SUKK()
        {
            return features.ByID("4bec32bf8761") as GES_UrzadzeniaSiecKanalizacyjna;
        }

        internal PrezentacjaGraficzna SUKK_Etykieta()
        {
            return features.ByID("4264150639") as PrezentacjaGraficzna;
        }

        internal GES_UrzadzeniaSiecKanalizacyjna SUKK_point()
        {
            return features.ByID("23b868dcc07b") as GES_UrzadzeniaSiecKanalizacyjna;
        }

        internal GES_UrzadzeniaSiecKanalizacyjna SUKS_point()
        {
            return features.ByID("832bb1ad2543") as GES_UrzadzeniaSiecKanalizacyjna;
        }

        internal GES_UrzadzeniaSiecKanalizacyjna SUKS()
        {
            return features.ByID("b7cd845a74c9") as GES_UrzadzeniaSiecKanalizacyjna;
        }

        internal GES_UrzadzeniaSiecKanalizacyjna SUKL()
        {
            return features.ByID("0b66aa58ab78") as GES_UrzadzeniaSiecKanalizacyjna;
        }
    }
}
