/*
 * Prints trace lines around an entity prompt and an empty transaction, so the console shows how
 * far those steps got before any failure.
 */
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using Library;

namespace RenneVio.Commands
{
    class GetEntityTest_cmd : RenneVio_cmd
    {
        protected ITextProvider txts = new RenneVioTexts();
        private const string _cmd = "GetEntityTest";

        /// <summary>
        /// The method is named UpdateVersion and the prompt uses the update-version text key, but
        /// the command it registers is GetEntityTest.
        /// </summary>
        [CommandMethod(_cmd)]
        public static void UpdateVersion()
        {
            GetEntityTest_cmd command = new GetEntityTest_cmd();
            if (command.Initialize() != ErrorStatus.OK)
                return;

            command.Evaluate();
            command.Finalize();
        }

        public override ErrorStatus Evaluate()
        {
            ZWLibrary.ZWPrinter.Print("GetEntityTest_cmd.Evaluate");
            Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            Database db = doc.Database;

            PromptEntityOptions entityOpt = new PromptEntityOptions("\n" + txts.get("IDS_UpdateVersion_Prompt"));
            PromptEntityResult entityRes = ed.GetEntity(entityOpt);
            // This trace line is printed before the status check, so it appears even when the pick
            // is cancelled. A non-OK pick then returns InvalidInput.
            ZWLibrary.ZWPrinter.Print("Entity selected");
            if (entityRes.Status != PromptStatus.OK)
                return ErrorStatus.InvalidInput;

            ObjectId idEnt = entityRes.ObjectId;

            using (Transaction transaction = db.TransactionManager.StartTransaction())
            {
                ZWLibrary.ZWPrinter.Print("Transaction started");

                // The transaction opens no objects and is committed at once. Only the two trace
                // lines around it show that start and commit succeeded.
                transaction.Commit();

                ZWLibrary.ZWPrinter.Print("Transaction commited");
            }
            return ErrorStatus.OK;
        }

        public override string cmdname()
        {
            return _cmd;
        }
    }
}
