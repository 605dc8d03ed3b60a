using System.IO;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWLibrary
{
    /// <summary>Brings block definitions in from symbol drawings (.dwg files).</summary>
    public class BlockImporter
    {
        /// <summary>
        /// Defines a block named after the file (without extension) from the whole model space of
        /// the drawing; a block of that name is redefined.
        /// </summary>
        public ErrorStatus Import(string path, Database db, Transaction tr, out ObjectId id)
        {
            id = ObjectId.Null;
            if (!File.Exists(path)) return ErrorStatus.MissingSourceFile;
            try
            {
                using (Database source = new Database(false, true))
                {
                    source.ReadDwgFile(path, FileOpenMode.OpenForReadAndAllShare, true, "");
                    id = db.Insert(Path.GetFileNameWithoutExtension(path), source, true);
                }
                return ErrorStatus.OK;
            }
            catch (Exception e)
            {
                return e.ErrorStatus;
            }
        }

        /// <summary>
        /// Copies the block definition blockName of the drawing at path into db; a block of that
        /// name already in db is kept. Status 379 when the drawing has no such block (an empty name
        /// included): ZW_BDOT_Punkt.Definition then takes the whole drawing as the block.
        /// </summary>
        public static ErrorStatus Import(string path, string blockName, Database db, Transaction tr, ref ObjectId id)
        {
            if (!File.Exists(path)) return ErrorStatus.MissingSourceFile;
            try
            {
                using (Database source = new Database(false, true))
                {
                    source.ReadDwgFile(path, FileOpenMode.OpenForReadAndAllShare, true, "");
                    using (Transaction str = source.TransactionManager.StartTransaction())
                    {
                        BlockTable bt = str.GetObject(source.BlockTableId, OpenMode.ForRead) as BlockTable;
                        if (!bt.Has(blockName)) return (ErrorStatus)379;
                        ObjectId sourceId = bt[blockName];
                        var ids = new ObjectIdCollection();
                        ids.Add(sourceId);
                        var mapping = new IdMapping();
                        source.WblockCloneObjects(ids, db.BlockTableId, mapping, DuplicateRecordCloning.Ignore, false);
                        id = mapping[sourceId].Value;
                        str.Commit();
                    }
                }
                return ErrorStatus.OK;
            }
            catch (Exception e)
            {
                return e.ErrorStatus;
            }
        }

        /// <summary>Import of blockName from the drawing at path into the active drawing.</summary>
        public static ErrorStatus ImportFrom(string blockName, string path, out ObjectId id)
        {
            id = ObjectId.Null;
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                ErrorStatus es = Import(path, blockName, db, tr, ref id);
                tr.Commit();
                return es;
            }
        }
    }
}
