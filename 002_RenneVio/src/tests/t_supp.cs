/*
 * Copies the SUPP block definition from an external drawing into the active drawing, then lets the
 * user place a reference with a jig. ImportBlock reads the source file into a side database and
 * clones the named block with Replace, so an existing definition of that name is overwritten.
 * InsertBlock locks the document, imports, picks the dynamic block record of that name, drags a
 * new BlockReference with InsertBlockJig, appends it to model space only if a point was given,
 * then prints each dynamic property and sets the one named Widoczność to Potrójny.
 */
using System;
using System.Linq;
using System.IO;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;
using Exception = ZwSoft.ZwCAD.Runtime.Exception;
using ZWLibrary;
using ZWTests;

namespace RenneVio.tests
{
    /// <summary>
    /// Czy funkcja poprawnie sortuje odcinki drogowe
    /// </summary>
    class t_supp : T_TestCase
    {
        public override ErrorStatus Initialize()
        {
            return ErrorStatus.OK;
        }

        public override void Evaluate()
        {
            var textFileName = @"b:\NortaVel\Wytyczne\BDOT500\App\Symbols\Geodezyjna ewidencja sieci uzbrojenia terenu\SUPP.dwg";
            // The block name must match a definition inside that file, or nothing is copied.
            InsertBlock(textFileName, "SUPP");
        }

        public override ErrorStatus Finalize()
        {
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Wstaw blok z pliku przy pomocy jiga
        /// </summary>
        /// <param name="blockPath"></param>
        /// <param name="blockName"></param>
        private void InsertBlock(String blockPath,String blockName)
        {

            var doc = Application.DocumentManager.MdiActiveDocument;
            var ed = doc.Editor;

            // The lock is needed because the block table and model space are changed from here.
            using (doc.LockDocument())
            {
                var db = Application.DocumentManager.MdiActiveDocument.Database;


                // The clone writes straight into the host database, so the definition is already
                // in its block table when the transaction below reads it.
                ImportBlock(blockPath, blockName);

                using (var trans = db.TransactionManager.StartTransaction())
                {
                    // Open the block table for read: 
                    BlockTable blockTable = (BlockTable)trans.GetObject(
                                                 db.BlockTableId, OpenMode.ForRead);

                    // Walks every block table record and keeps the first dynamic block with the
                    // given name; a plain block of that name is skipped.
                    var btr = blockTable.Cast<ObjectId>().
                        Select(s => (BlockTableRecord)trans.GetObject(s, OpenMode.ForRead)).
                        FirstOrDefault(s => s.IsDynamicBlock && s.Name == blockName);

                    // Load the block:

                    var br2 = blockTable[blockName].GetObject(OpenMode.ForRead) as BlockTableRecord;


                    // Open model space for write: 
                    BlockTableRecord modelSpace = blockTable[BlockTableRecord.ModelSpace].
                                                     GetObject(OpenMode.ForWrite)
                                                                 as BlockTableRecord;

                    // Use the jig to create the block reference: 
                    BlockReference br = new BlockReference(Point3d.Origin,
                                                               btr.ObjectId);
                    var jig = new InsertBlockJig(br);
                    // The user drags the block to choose where it goes. If the drag does not
                    // end with a point, nothing is appended.
                    PromptResult dragResult = ed.Drag(jig);
                    if (dragResult.Status != PromptStatus.OK)
                    {
                        // The reference was never added to the database, so it is disposed here
                        // rather than left to the transaction.
                        br.Dispose();
                        return;
                    }

                    modelSpace.AppendEntity(br);

                    trans.AddNewlyCreatedDBObject(br, true);


                    // Print the current property values: 
                    foreach (var propertyItem in br.SmartBlockReferencePropertyCollection)
                    {
                        ed.WriteMessage("Property name: " + propertyItem.PropertyName +
                                        "   |   Property value: " + propertyItem.Value + "\n");

                        // Only the property named Widoczność is changed, and the commit below
                        // persists the new value.
                        if (propertyItem.PropertyName == "Widoczność")
                            propertyItem.Value = "Potrójny";
                    }

                    trans.Commit();
                }



            }
        }

        /// <summary>
        /// Wczytaj blok z pliku
        /// </summary>
        /// <param name="sourceFileName"></param>
        /// <param name="blockName"></param>
        /// <returns></returns>
        private  void ImportBlock(String sourceFileName, String blockName)
        {
            // A missing source file returns without a message, leaving the host drawing unchanged.
            if (!File.Exists(sourceFileName))
            {
                return;
            }

            var docs = Application.DocumentManager;
            Editor ed = docs.MdiActiveDocument.Editor;
            Database hostDB = docs.MdiActiveDocument.Database;

            // The side database is built without a default drawing and is disposed at the end of
            // the using, after the clone.
            using (var sourceDB = new Database(false, true))
                try
                {
                    sourceDB.ReadDwgFile(sourceFileName, FileOpenMode.OpenForReadAndAllShare, true, "");

                    //idList for blockIds
                    ObjectIdCollection idList = new ObjectIdCollection();

                    TransactionManager sourceTm = sourceDB.TransactionManager;
                    // This transaction only reads the block table and is disposed without commit,
                    // which suffices since the source is not changed.
                    using (var _ = sourceTm.StartTransaction())
                    {
                        // Open the Block table
                        BlockTable bt = (BlockTable)sourceTm.GetObject(sourceDB.BlockTableId, OpenMode.ForRead, false);

                        // Check whether the block exists in the source file
                        if (bt.Has(blockName))
                        {
                            idList.Add(bt[blockName]);
                        }
                    }

                    // Cloning is skipped when the block is not in the source.
                    if (idList.Count > 0)
                    {
                        IdMapping iMap = new IdMapping();
                        //Copy the block from the source to the host database 
                        sourceDB.WblockCloneObjects(idList, hostDB.BlockTableId, iMap,
                                                        DuplicateRecordCloning.Replace, false);
                    }

                }
                catch (Exception ex)
                {
                    // Only CAD runtime exceptions are caught, given the Exception alias at the
                    // top; they are written with their stack trace to the command line.
                    ed.WriteMessage("\nError during copy: " + ex.Message + "\n" + ex.StackTrace);
                    return;
                }
        }
    }

    // Defines the jig we want to use: 
    class InsertBlockJig : EntityJig
    {
        private BlockReference br;
        private Point3d pt;

        public InsertBlockJig(BlockReference br) : base(br)
        {
            this.br = br;
        }

        /// <summary>
        /// Called on each cursor sample; returning NoChange when the point equals the last one
        /// spares a redraw.
        /// </summary>
        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            JigPromptPointOptions jo =
              new JigPromptPointOptions("\nSpecify insertion point: ");
            jo.UserInputControls = UserInputControls.Accept3dCoordinates;
            PromptPointResult result = prompts.AcquirePoint(jo);
            Point3d tempPt = result.Value;
            if (tempPt.IsEqualTo(pt))
                return SamplerStatus.NoChange;
            else
                pt = tempPt;
            return SamplerStatus.OK;
        }

        protected override bool Update()
        {
            // Applies the point kept by Sampler; returning true tells the jig the entity was
            // updated.
            br.Position = pt;
            return true;
        }
    }
}
