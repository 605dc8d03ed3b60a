/*
 * Erases the drawing entities whose cached features reference a given id, once the deletion is
 * confirmed. The constructor initializes the features cache. Run searches the cache and asks the
 * confirmator only if there are matches. It then erases each match's entity within the caller's
 * transaction, which the caller still has to commit.
 */
using BDOT500.DataModel;
using System.Collections.Generic;
using System.Linq;
using RenneVio.services.Cache;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWLibrary;

namespace RenneVio.services
{
    public class EraseReferencedFeatures
    {
        string id;
        Transaction tr;
        IEraseConfirmator confirmator;

        public EraseReferencedFeatures(string id , Transaction tr,IEraseConfirmator conf)
        {
            this.id = id;
            this.tr = tr;
            this.confirmator = conf;
            FeaturesCacheServices.Initialize();
        }

        public void Run()
        {
            var related = search();
            if (related.Count == 0)
                return;
            if (!confirmator.Confirmed())
                return;

            foreach (var kv in related)
            {
                // The part of the key before the first underscore is used as the entity handle;
                // for example, a key "A1_2" opens "A1".
                string[] tempid = kv.Key.Split("_".ToArray());
                if (tempid.Length < 1)
                    continue;
                // The object is opened for write even if it is erased, so an entity that is
                // already erased is skipped rather than erased again.
                Entity entity = tr.GetObject(new ZWObjectId(tempid[0]).Id, OpenMode.ForWrite, true) as Entity;
                if (!entity.IsErased)
                    entity.Erase();
                
            }
        }

        private Dictionary<string, FeatureBase> search()
        {
            var features = FeaturesCacheServices._features.Features;
            if (features == null || string.IsNullOrEmpty(id))
                return new Dictionary<string, FeatureBase>();
            return features
                .Where(kvp =>
                {
                    // Only features that implement IReferencable and have a Referenced collection
                    // containing id match; all others are ignored.
                    var feature = kvp.Value as global::BDOT500.DataModel.IReferencable;
                    return feature != null && feature.Referenced != null && feature.Referenced.Contains(id);
                })
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }
    }
}
