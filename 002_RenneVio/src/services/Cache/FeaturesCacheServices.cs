using BDOT500.DataModel;
using System.Collections.Generic;
using System.Linq;
using ZWLibrary;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services.Cache
{
    /// <summary>
    /// Główny cache obiektów warstwy logicznej w rysunku
    /// </summary>
    /// <remarks>
    /// Cache jest singletonem.
    /// </remarks>
    internal partial class FeaturesCacheServices
    {
        /// <summary>
        /// One static cache shared by every caller, keyed by a string. In the drawing it is the
        /// entity handle with a zero-based index, "&lt;handle&gt;_&lt;index&gt;".
        /// </summary>
        public static global::BDOT500.Services.Cache.FeaturesCache _features = new global::BDOT500.Services.Cache.FeaturesCache();

        private static IZWLogger log = new RenneVioLogger_Command();

        /// <summary>
        /// Dodaje obiekt warstwy logicznej do cache
        /// </summary>
        /// <param name="f">Obiekt do dodania</param>
        public static void Add(KeyValuePair<string, FeatureBase> f)
        {
            _features.Add(f);
        }

        public static void Add(string key, FeatureBase f)
        {
            _features.Add(new KeyValuePair<string, FeatureBase>(key, f));
        }

        /// <summary>
        /// Removes every feature of the entity: the key is its handle, and the cache holds its
        /// features under "&lt;handle&gt;_&lt;index&gt;".
        /// </summary>
        internal static void RemoveByKey(string key)
        {
            foreach (string k in _features.Features.Keys.Where(x => x == key || x.StartsWith(key + "_")).ToList())
                _features.Remove(k);
        }

        /// <summary>
        /// Wczytuje dane do cache z rysunku. Używane przy końcu wczytywania rysunku
        /// </summary>
        internal static void Initialize()
        {
            // The cache is cleared before it is read back, so features from an earlier drawing do
            // not stay in it.
            _features.Features.Clear();
            ReadAllItems();
        }

        #region Obsługa w rysunku

        /// <summary>
        /// Przeszukuje model w poszukiwaniu obiektów do wczytania
        /// </summary>
        private static void importEachEntityFeatures(Transaction tr)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            BlockTable bt = (BlockTable)tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead);
            BlockTableRecordEnumerator btrEnum = ((BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead)).GetEnumerator();
            while (btrEnum.MoveNext())
            {
                Entity ent = (Entity)tr.GetObject(btrEnum.Current, OpenMode.ForRead);

                Map_DataStoreByXRecord store = new Map_DataStoreByXRecord(ent, tr);
                List<FeatureBase> features = store.GetAllFeatures();

                // One entity can hold several features. For example, handle 2A with two features
                // gives the keys "2A_0" and "2A_1", the same keys as Map_DataStoreByXRecord.GetFeatures.
                int instance = 0;
                foreach (FeatureBase f in features)
                {
                    _features.Add(new KeyValuePair<string, FeatureBase>(ent.Handle.ToString() + "_" + instance, f));
                    ++instance;
                }
            }
        }

        #endregion
    }
}
