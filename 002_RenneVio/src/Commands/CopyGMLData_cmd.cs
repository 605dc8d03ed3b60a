/*
 * Copies stored GML data from one picked entity onto another, and can then update the version of
 * the target's data. The command prompts for a source until the user picks an entity that has an
 * extension dictionary, or cancels. It then prompts once for a target and runs CopyGMLData.Copy in
 * its own transaction. Last, it asks a yes/no question and may run UpdateVersionGML.Update in a
 * second transaction. Both helpers are given the open transaction, so their changes take effect
 * only when the command commits.
 */
using Library;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    public class CopyGMLData_cmd : RenneVio_cmd
    {
        private const string _cmd = "CopyGMLData";
        protected ITextProvider txts = new RenneVioTexts();
        
        [CommandMethod(_cmd)]
        public static void CopyGML()
        {
            var command = new CopyGMLData_cmd();
            // A non-OK Initialize stops the command before any prompt. Otherwise Finalize runs
            // after Evaluate, whatever status Evaluate returns.
            if (command.Initialize() != ErrorStatus.OK)
                return;

            command.Evaluate();
            command.Finalize();
        }

        protected override ErrorStatus Initialize()
        {
            ErrorStatus ret = base.Initialize();
            if (ret != ErrorStatus.OK)
                return ret;

            return ErrorStatus.OK;
        }

        public override string cmdname()
        {
            return _cmd;
        }

        public override ErrorStatus Evaluate()
        {
            try
            {
                Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Editor ed = doc.Editor;
                Database db = doc.Database;

                ObjectId idSource;
                // The loop exits in only two ways. A pick that is not OK sets idSource to Null. A
                // readable entity with an extension dictionary sets it to the picked id. A
                // non-entity object, or an entity with no dictionary, prints a message and prompts
                // again.
                while (true)
                {
                    PromptEntityOptions pso = new PromptEntityOptions("\n" + txts.get("IDS_CopyData_SelectObject"));
                    pso.SetRejectMessage("\n" + txts.get("IDS_CopyData_InvalidObject"));
                    pso.AllowNone = false;
                    PromptEntityResult psr = ed.GetEntity(pso);
                    if (psr.Status != PromptStatus.OK)
                    {
                        idSource = ObjectId.Null;
                        break;
                    }
                    else
                    {
                        using (Transaction tr = db.TransactionManager.StartTransaction())
                        {
                            Entity entity = tr.GetObject(psr.ObjectId, OpenMode.ForRead) as Entity;
                            if (entity == null)
                            {
                                ed.WriteMessage("\n" + txts.get("IDS_CopyData_InvalidObject"));
                                // The read-only transaction is committed before continue, so each
                                // retry starts a fresh one.
                                tr.Commit();
                                continue;
                            }

                            ObjectId xdId = entity.ExtensionDictionary;
                            if (xdId.IsNull)
                            {
                                ed.WriteMessage("\n" + txts.get("IDS_CopyData_NoData"));
                                tr.Commit();
                                continue;
                            }
                            tr.Commit();
                        }
                        idSource = psr.ObjectId;
                        break;
                    }
                }
                if (idSource.IsNull)
                    return ErrorStatus.MissingRequiredValue;


                PromptEntityOptions pso1 = new PromptEntityOptions("\n" + txts.get("IDS_CopyData_SelectTargetObject"));
                // This prompt sets no reject message or AllowNone, and its result is judged only
                // by whether the returned id is null.
                ObjectId idTarget = ed.GetEntity(pso1).ObjectId;
                if (idTarget.IsNull)
                    return ErrorStatus.MissingRequiredValue;
                
                using (var transaction = db.TransactionManager.StartTransaction())
                {
                    CopyGMLData.Copy(idSource, idTarget, transaction);

                    transaction.Commit();
                    // The confirmation is written after Commit, so it appears only when Copy did
                    // not throw.
                    ed.WriteMessage("\n" + txts.get("IDS_CopyData_DataCopied"));
                }

                PromptKeywordOptions pkoUpdateMap = new PromptKeywordOptions("\n" + txts.get("IDS_CopyData_UpdateVersion"));
                pkoUpdateMap.Keywords.Add(txts.get("IDS_Yes"));
                pkoUpdateMap.Keywords.Add(txts.get("IDS_No"));
                // The answer is compared with the same localized Yes text used as the keyword. Any
                // other answer, or a non-OK status, skips the update.
                pkoUpdateMap.Keywords.Default = txts.get("IDS_No");
                pkoUpdateMap.AllowNone = false;
                PromptResult pKeyResultUpdateMap = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetKeywords(pkoUpdateMap);
                if (pKeyResultUpdateMap.Status == PromptStatus.OK && pKeyResultUpdateMap.StringResult == txts.get("IDS_Yes"))
                {
                    using (var transaction = db.TransactionManager.StartTransaction())
                    {
                        UpdateVersionGML.Update(idTarget, transaction);

                        transaction.Commit();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A user break ends the command with OK. Any other exception is printed and
                // reported as NotApplicable, and an open transaction is disposed without a commit.
                if (ex is UserBreakError)
                    return ErrorStatus.OK;
                ZWPrinter.Print(ex);
                return ErrorStatus.NotApplicable;
            }
            return ErrorStatus.OK;
        }
    }
}
