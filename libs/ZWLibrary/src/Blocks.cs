/*
 * Looks up block definitions and spaces of whichever drawing is active at the time of the call,
 * reading its block table opened for read. The parameterless-transaction Has starts and commits
 * its own transaction, so it can be called when none is open; the other methods work in the
 * caller's transaction.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWLibrary
{
    /// <summary>Block definitions and spaces of the active drawing.</summary>
    public static class Blocks
    {
        /// <summary>The space the user works in (model space in the stand-in).</summary>
        public static ObjectId ActiveSpace()
        {
            return Application.DocumentManager.MdiActiveDocument.Database.CurrentSpaceId;
        }

        public static ObjectId ModelSpace(Transaction tr)
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            // The model space record is found in the block table under its reserved name.
            return bt[BlockTableRecord.ModelSpace];
        }

        /// <summary>The block definition of that name in the active drawing, opened for read.</summary>
        public static BlockTableRecord ByName(string name, Transaction tr)
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            // The name must already be in the block table; Has can check this first.
            return tr.GetObject(bt[name], OpenMode.ForRead) as BlockTableRecord;
        }

        public static bool Has(string name)
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                bool has = Has(name, db, tr);
                // Nothing was changed, so committing only ends the transaction.
                tr.Commit();
                return has;
            }
        }

        public static bool Has(string name, Database db, Transaction tr)
        {
            BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            return bt.Has(name);
        }
    }
}
