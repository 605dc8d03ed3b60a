/*
 * Uses the same once-per-type caching through EGIB_GML_Reader: the first instance fills a static
 * Features, Load appends further files, and ById or Features read the shared data.
 */
using BDOT500.DataModel;
using BDOT500.GML.EGIB;

namespace RenneVio.tests.Drawers
{
    class EGIBDataProvider
    {
        /// <summary>
        /// This field belongs to this class alone and is not shared with the other providers'
        /// statics.
        /// </summary>
        private static Features features;

        public string Path;

        public EGIBDataProvider(string path)
        {
            Path = path;
            if (features == null)
            {
                EGIB_GML_Reader gmlReader = new EGIB_GML_Reader(Path);
                features = new Features(gmlReader.Load());
            }
        }

        public void Load(string path)
        {
            EGIB_GML_Reader gmlReader = new EGIB_GML_Reader(path);
            foreach (var f in new Features(gmlReader.Load()))
            {
                features.Add(f);
            }
        }

        internal FeatureBase ById(string id)
        {
            return features.ByID(id);
        }

        public Features Features { get => features;}
    }
}
