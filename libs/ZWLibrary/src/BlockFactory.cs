using ZwSoft.ZwCAD.DatabaseServices;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWLibrary
{
    public static class BlockFactory
    {
        /// <summary>
        /// A new, empty block definition in the active drawing, named after the prefix with the
        /// first free number ("OTBU_1", "OTBU_2" ...): unique like an anonymous block, but named,
        /// so it is kept like any other. Returned open for write.
        /// </summary>
        public static BlockTableRecord CreatePseudoAnonymous(string prefix, Transaction tr)
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForWrite) as BlockTable;
            int n = 1;
            while (bt.Has(prefix + "_" + n)) n++;
            BlockTableRecord btr = new BlockTableRecord();
            btr.Name = prefix + "_" + n;
            bt.Add(btr);
            tr.AddNewlyCreatedDBObject(btr, true);
            return btr;
        }
    }
}
