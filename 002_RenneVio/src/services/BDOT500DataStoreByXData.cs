/*
 * Reads and writes one BDOT500 feature as extended entity data (XData) stored under the
 * application name on a single entity. GetFeatures creates a provider for each object id in the
 * caller's transaction and collects what Get returns. Get turns every value in the buffer into a
 * string and rebuilds the feature from that string list. Save goes the other way: it serializes
 * the feature to strings and writes them through the same transaction.
 */
using System.Collections.Generic;
using BDOT500.DataModel;
using BDOT500.Services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    public class BDOT500DataStoreByXData : FeatureDataProvider
	{
        private Transaction tr;
        private Entity entity;
        protected const string APPNAME = "ZWGis_BDOT500";

        private BDOT500DataStoreByXData(ObjectId id, Transaction tr) 
        {
            this.tr = tr;
            // The cast gives null when the id refers to an object that is not an Entity.
            this.entity = tr.GetObject(id, OpenMode.ForRead) as Entity;
        }

        private BDOT500DataStoreByXData(Entity ent, Transaction tr) 
        {
            this.tr = tr;
            this.entity = ent;

        }

        /// <summary>
        /// The result keeps the order of the ids and has one entry per id. An entity with no XData
        /// under APPNAME contributes a null entry.
        /// </summary>
        public static List<FeatureBase> GetFeatures(ObjectIdCollection items, Transaction tr)
        {
            List<FeatureBase> data = new List<FeatureBase>();
            foreach (ObjectId id in items)
            {
                FeatureDataProvider provider = new BDOT500DataStoreByXData(id, tr);
                data.Add(provider.Get());
            }
            return data;
        }
                

        public override FeatureBase Get()
        {
            ResultBuffer rb = XData.Get(entity,APPNAME);
            // No XData under this application name means there is no feature to build.
            if (rb == null) return null;
            var rbEnum = rb.GetEnumerator();
            List<string> strings = new List<string>();
            while (rbEnum.MoveNext())
            {
                strings.Add(rbEnum.Current.Value.ToString());
            }
            FeatureBase feature = new FeatureFromStringsBuilder(strings).Get();
            FillGeometry(ref feature, entity);
            return feature;
        }

        private void FillGeometry(ref FeatureBase feature, Entity entity)
        {
        }

        internal ErrorStatus Save(FeatureBase feature)
        {            
            List<string> strings = FeatureToStringsSerializer.ToStrings(feature);
            // The buffer starts with the registered application name. Each serialized line then
            // follows as its own ASCII string entry.
            ResultBuffer rb = new ResultBuffer(new TypedValue(System.Convert.ToInt32(DxfCode.ExtendedDataRegAppName), APPNAME));
            strings.ForEach(s => {
                rb.Add(new TypedValue(System.Convert.ToInt32(DxfCode.ExtendedDataAsciiString), s));
            });
            ErrorStatus res = XData.Save(entity,rb, APPNAME, tr);
            // The buffer is disposed only after XData.Save returns.
            rb.Dispose();            
            if (res != ErrorStatus.OK) return res;
            return ErrorStatus.OK;
        }

    }
}
