/*
 * Drawer that draws no geometry and instead stores the feature's data in the Xrecord store named
 * by the ObjectId. The store is written through the caller's transaction.
 */
using ZwSoft.ZwCAD.Runtime;

using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

using BDOT500.DataModel;
using BDOT500.Services;
using BDOT500.DataModel.Geometry;

namespace RenneVio.services.Drawers
{
    public class DataSaver_drawer : FeatureDrawer
    {
        ObjectId Store;

        public DataSaver_drawer(FeatureBase feature, ObjectId store, Transaction tr) : base(feature, tr)
        {
            Store = store;
        }

        /// <summary>
        /// Null: nothing is drawn, so there is nothing to format.
        /// </summary>
        protected override RenneVio.Decorators.Decorator format { get { return null; } }

        public override ErrorStatus Draw()
        {
            Map_DataStoreByXRecord mdsdSaver = new Map_DataStoreByXRecord(Store, Tr);
            // Saved within Tr, so it is only persisted if the caller commits that transaction.
            mdsdSaver.Save(bn);
            return ErrorStatus.OK;
        }
    }
}
