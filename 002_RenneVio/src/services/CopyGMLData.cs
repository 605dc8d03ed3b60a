/*
 * Copies the data records of one entity to another: every feature read from the source's XRecord
 * store is saved into the target's store, inside the caller's transaction.
 */
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.DataModel;
using BDOT500.Model;
using RenneVio.BDOT500;


namespace RenneVio.services
{
    class CopyGMLData
    {
        public static void Copy(ObjectId source, ObjectId target, Transaction tr)
        {
            Entity e = tr.GetObject(source, OpenMode.ForRead) as Entity;
            Entity ep = tr.GetObject(target, OpenMode.ForRead) as Entity;

            Map_DataStoreByXRecord p = new Map_DataStoreByXRecord(e, tr);
            Map_DataStoreByXRecord pp = new Map_DataStoreByXRecord(ep, tr);

            var list = p.GetAllFeatures();
            pp.Save(list);
        }
    }
  
  
}
