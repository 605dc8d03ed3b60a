/*
 * Reads and writes BDOT500 feature data stored as a list of strings in an entity's extended record
 * under the APPNAME key, always through the caller's transaction. Get returns null when the entity
 * has no such record and otherwise rebuilds the feature from the strings. GetFeatures applies Get
 * to many ids and keys the results by handle string. Save serializes a feature to strings and
 * appends each one.
 */
using BDOT500.DataModel;
using BDOT500.Services;
using System.Collections.Generic;
using ZWLibrary;
using RenneVio;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    public class BDOT500DataStoreByXRecord : FeatureDataProvider
    {
        Entity entity;
        Transaction tr;

        public const string APPNAME = "ZWGis_BDOT500";

        public BDOT500DataStoreByXRecord(ObjectId id, Transaction tr)
        {
            this.tr = tr;
            // The as cast gives null when the id does not refer to an Entity.
            entity = tr.GetObject(id, OpenMode.ForRead) as Entity;
        }

        public BDOT500DataStoreByXRecord(Entity ent, Transaction tr)
        {
            this.tr = tr;
            entity = ent;
        }

        public override FeatureBase Get()
        {
            if (!XRecord.Has(entity, APPNAME, tr))
                return null;

            List<string> list = new List<string>();
            XRecord.Read(entity, APPNAME, tr, out list);
            return new global::BDOT500.Services.FeatureFromStringsBuilder(list).Get();
        }

        public static Dictionary<string, FeatureBase> GetFeatures(ObjectIdCollection items, Transaction tr)
        {
            Dictionary<string, FeatureBase> d = new Dictionary<string, FeatureBase>();
            foreach (ObjectId id in items)
            {
                FeatureBase feature = new BDOT500DataStoreByXRecord(id, tr).Get();
                if (feature != null)
                    d.Add(id.Handle.ToString(), feature);
            }
            return d;
        }

        internal ErrorStatus Save(FeatureBase feature)
        {
            FeatureToStringsSerializer.ToStrings(feature).ForEach(x => XRecord.Append(entity, APPNAME,x, tr));
            return ErrorStatus.OK;
        }
    }
}
