/*
 * Reads every feature stored on an entity, calls updateVersion on each, clears the stored features
 * and saves the updated list, returning Save's status. Any exception is turned into
 * ErrorStatus.InvalidInput, and the caller's transaction is not committed here.
 */
using BDOT500.DataModel.OG;
using System.Collections.Generic;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    internal class UpdateVersionGML
    {
        public static ErrorStatus Update(ObjectId source, Transaction tr)
        {
            try
            {
                Map_DataStoreByXRecord dataStore = new Map_DataStoreByXRecord(tr.GetObject(source, OpenMode.ForRead) as Entity, tr);
                List<global::BDOT500.DataModel.FeatureBase> list_datas = dataStore.GetAllFeatures();
                foreach(var f in list_datas)
                {
                    f.updateVersion();
                }
                dataStore.RemoveFeatures();
                return dataStore.Save(list_datas);
            }
            catch { return ErrorStatus.InvalidInput; }
            
        }
    }
}
