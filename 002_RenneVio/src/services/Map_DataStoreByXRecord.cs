/*
 * Stores BDOT500 features as strings in an XRecord on a database object and reads them back. Save
 * serializes each feature to lines. A line too long for one record is split into chunks, and every
 * chunk except the last ends with a continuation marker. read joins the chunks again with Rebuild
 * before the features are parsed. After each save the static FeatureSaved event reports the
 * feature with its key. GetAllFeatures also looks up, in model space, the object that each graphic
 * presentation refers to.
 */
using BDOT500.DataModel;
using BDOT500.GUI.Views;
using BDOT500.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    public class Map_DataStoreByXRecord : FeatureDataProvider
    {

        protected DBObject dbObj;
        protected Transaction tr;
        public const string APPNAME = "ZWGis_BDOT500";
        /// <summary>
        /// This is a static field, so subscribers receive saves from every store instance.
        /// </summary>
        public static EventHandler<FeatureEventArgs> FeatureSaved;

        /// <summary>
        /// Appended to every chunk except the last of a long line. Rebuild uses it to join the
        /// chunks into one line.
        /// </summary>
        const string HasNextCHUNK = ":|:";

        public Map_DataStoreByXRecord(ObjectId id, Transaction tr)
        {
            this.tr = tr;
            // For a null id, dbObj stays null.
            if (id.IsNull) return;
            this.dbObj = tr.GetObject(id, OpenMode.ForRead) as DBObject;
        }

        public Map_DataStoreByXRecord(Entity ent, Transaction tr)
        {
            this.tr = tr;
            this.dbObj = ent as DBObject;
        }

        public override FeatureBase Get()
        {
            List<string> strings = read();
            if (strings == null) return null;
            FeatureBase feature = new FeatureFromStringsBuilder(strings).Get();
            return feature;
        }

        private List<string> read()
        {
            // Null here means the object has no record. An existing but empty record yields an
            // empty list.
            if (!XRecord.Has(dbObj, APPNAME, tr)) return null;
            List<string> data = new List<string>();
            XRecord.Read(dbObj, APPNAME, tr, ref data);
            return Rebuild(data);
        }

        public List<string> Rebuild(List<string> data)
        {
            // Lines ending with the marker are buffered, and the next line without it completes
            // them. For example, "ab:|:", "cd", "ef" gives "abcd", "ef". A dangling buffer at the
            // end is still emitted.
            if (data == null || data.Count == 0) return new List<string>();
            List<string> res = new List<string>();
            StringBuilder buf = new StringBuilder();
            foreach(string line in data)
            {
                if (line.EndsWith(HasNextCHUNK))
                {
                    buf.Append(line.Substring(0, line.Length - HasNextCHUNK.Length));
                } else
                {
                    buf.Append(line);
                    res.Add(buf.ToString());
                    buf.Clear();
                }
            }
            if (buf.Length > 0) { res.Add(buf.ToString()); }
            return res;
        }

        /// <summary>
        /// Keys are the object's handle plus a running index per object, for example "1A2_0",
        /// "1A2_1". If an id appears twice in items, its keys repeat and Dictionary.Add throws.
        /// </summary>
        public static Dictionary<string, FeatureBase> GetFeatures(ObjectIdCollection items, Transaction tr)
        {
            Dictionary<string, FeatureBase> data = new Dictionary<string, FeatureBase>();
            foreach (ObjectId id in items)
            {
                int nr = 0;                
                List<FeatureBase> all = new Map_DataStoreByXRecord(id, tr).GetAllFeatures();
                if (all != null)
                {
                    foreach(FeatureBase _feature in all)
                    {
                        data.Add(id.Handle.ToString() + "_" + nr.ToString(), _feature);                        
                        nr++;                        
                    }
                }
            }
            return data;
        }

        internal ErrorStatus Save(FeatureBase feature)
        {
            // A null feature counts as saved and writes nothing.
            if (feature == null) return ErrorStatus.OK;
            if (tr == null) return ErrorStatus.NoDatabase;
            List<string> lst = FeatureToStringsSerializer.ToStrings(feature);
            // The object may have been opened for read in the constructor, so it is upgraded
            // before records are appended.
            if (!dbObj.IsWriteEnabled) dbObj.UpgradeOpen();
            lst.ForEach(s =>
            {
                // For example, a 100000-character line becomes chunks of 44500, 44500 and 11000
                // characters, and only the first two carry the marker. A line of exactly 44500
                // characters gives one chunk with no marker.
                if (s.Length < 44500)
                {
                    XRecord.Append(dbObj, APPNAME, s, tr);
                }
                else
                {
                    List<string> tmp = s.SplitByLength(44500);                    
                    for (int v=0;v<tmp.Count-1;v++)
                    {
                        XRecord.Append(dbObj, APPNAME, tmp[v] + HasNextCHUNK, tr);
                    }
                    XRecord.Append(dbObj, APPNAME, tmp.Last(), tr);
                }
                
            });
            // Subscribers get the key under which the feature was saved, "<handle>_<index>" (for the
            // model space variant too).
            FeatureSaved?.Invoke(this, new FeatureEventArgs(new KeyValuePair<string, FeatureBase>(ID, feature)));
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Read right after a save: the saved feature is the last record stored on the object, so the
        /// key is "&lt;handle&gt;_&lt;index&gt;", the same form as GetFeatures and the feature cache. The
        /// records are counted, not parsed.
        /// </summary>
        protected virtual string ID
        {
            get
            {
                return dbObj.Handle.ToString() + "_" + (FeatureFromStringsBuilder.SplitFeatures(read()).Count - 1);
            }
        }

        internal ErrorStatus Save(List<FeatureBase> features)
        {
            ErrorStatus res;
            // Saving stops at the first failure. Features saved before it stay written.
            foreach(FeatureBase _feature in features)
            {
                res = Save(_feature);
                if (res != ErrorStatus.OK) return res;
            }
            return ErrorStatus.OK;
        }

        public virtual List<FeatureBase> GetAllFeatures()
        {
            List<string> strings = read();
            if (strings == null) return new List<FeatureBase>();
            List<FeatureBase> features = FeatureFromStringsBuilder.GetFeatures(strings);
            List<FeatureBase> added = new List<FeatureBase>();
            // Referenced objects are collected in a separate list and appended after the loop, so
            // the list being iterated is not modified. ReferencedFinder is evaluated anew for
            // every graphic presentation.
            foreach (FeatureBase f in features)
            {
                if (f is PrezentacjaGraficzna pg)
                {
                    FeatureBase archivedItem = ReferencedFinder.ByID(pg.obiektPrzedstawiany.href);
                    if (archivedItem != null) 
                    { 
                        added.Add(archivedItem);                         
                    }
                }
            }
            added.ForEach(ng => { features.Add(ng); });
            return features;
        }

        /// <summary>
        /// This reads every feature stored in model space. The model space store overrides it with
        /// an empty set, so its own reads do no lookup.
        /// </summary>
        protected virtual Features ReferencedFinder { get { return new Features(new Map_DataStoreInModelSpace(tr).GetAllFeatures()); } }

        public void RemoveFeatures()
        {
            if (dbObj != null && dbObj.ExtensionDictionary != ObjectId.Null)
            {
                // The extension dictionary is opened for write, and the entry removes all features
                // stored under APPNAME at once.
                DBDictionary dict = tr.GetObject(dbObj.ExtensionDictionary, OpenMode.ForWrite) as DBDictionary;
                if (dict != null && dict.Contains(APPNAME))
                {
                    dict.Remove(APPNAME);
                    // The cache drops them too, so the features saved next are not shadowed.
                    Cache.FeaturesCacheServices.RemoveByKey(dbObj.Handle.ToString());
                }
            }
        }

        /// <summary>
        /// Parses only the features stored on this object, without the referenced lookup that
        /// GetAllFeatures adds.
        /// </summary>
        public List<FeatureBase> GetFeaturesPlytko()
        {
            List<string> strings = read();
            if (strings == null) return new List<FeatureBase>();
            List<FeatureBase> features = FeatureFromStringsBuilder.GetFeatures(strings);
            return features;
        }
    }

}
