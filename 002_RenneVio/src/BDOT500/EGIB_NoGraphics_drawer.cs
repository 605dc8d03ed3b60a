/*
 * Stores its feature without drawing any graphics. Draw opens the working database's block table
 * and saves the feature through a Map_DataStoreByXRecord attached to model space. Because no
 * entity is drawn, format returns null.
 */
namespace RenneVio.BDOT500
{
    using global::BDOT500.DataModel;
    using RenneVio.Decorators;
    using RenneVio.services;
    using RenneVio.services.Drawers;
    using ZwSoft.ZwCAD.DatabaseServices;
    using ZwSoft.ZwCAD.Runtime;
    using ZWLibrary;

    public class EGIB_NoGraphics_drawer : FeatureDrawer
    {
        public EGIB_NoGraphics_drawer(FeatureBase feature, Transaction tr) : base(feature, tr)
        {

        }

        protected override Decorator format
        {
            get
            {
                return null;
            }
        }
        public override ErrorStatus Draw()
        {
            Database db = HostApplicationServices.WorkingDatabase;
            // The block table is opened read-only because it is used only to look up the model
            // space record id.
            var btr = Tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            var dam = new Map_DataStoreByXRecord(btr[BlockTableRecord.ModelSpace], Tr);
            dam.Save(bn);
            return ErrorStatus.OK;
        }
    }
}
