/*
 * Erases one map symbol picked by the user and removes its cached feature data. Two private
 * delegates chain the steps. The constructor wires EntitySelected to AskIfConfirm and
 * ErasingConfirmed to Erase. Evaluate raises EntitySelected with the picked id, and AskIfConfirm
 * raises ErasingConfirmed straight away, with no confirmation prompt.
 */
using RenneVio.services;
using System;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;
using Library;

namespace RenneVio.Commands
{
    partial class RemoveSymbol_cmd : RenneVio_cmd
    {
        protected ITextProvider txts = new RenneVioTexts();

        private void AskIfConfirm(ObjectId id)
        {
            ErasingConfirmed?.Invoke(id);
        }

        private RemoveSymbol_cmd()
        {
            EntitySelected += AskIfConfirm;
            ErasingConfirmed += Erase;
        }

        private const string _cmd = "Map_RemoveSymbol";

        private Action<ObjectId> EntitySelected;
        private Action<ObjectId> ErasingConfirmed;

        /// <summary>
        /// One static logger instance is shared by every run of the command.
        /// </summary>
        private static IZWLogger debuglog = new RenneVioLogger_Command();

        public override string cmdname()
        {
            return _cmd;
        }
        [CommandMethod(_cmd)]
        public static void Map_RemoveSymbol()
        {
            var cmd = new RemoveSymbol_cmd();
            cmd.Run();
        }
        protected void Run()
        {
            if (Initialize() != ErrorStatus.OK)
                return;
            Evaluate();
            Finalize();
        }
        protected override ErrorStatus Initialize()
        {
            // The base status is ignored and OK is returned, so Run always goes on to Evaluate.
            ErrorStatus ret = base.Initialize();
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Erases the confirmed symbol and drops its features from the cache, which is keyed by
        /// the entity handle.
        /// </summary>
        private void Erase(ObjectId id)
        {
            Transactionable transactionable = new Transactionable(debuglog);
            transactionable.StartTransaction();
            transactionable.Tr.GetObject(id, OpenMode.ForWrite).Erase();
            // The cache entry is removed after the erase but before the commit, using the entity
            // handle's string form as the key.
            services.Cache.FeaturesCacheServices.RemoveByKey(id.Handle.ToString());
            transactionable.CommitTransaction();
        }

        public override ErrorStatus Evaluate()
        {
            EntitySelector _selector = new EntitySelector(
                txts.get("IDS_RemoveSymbol_SelectSymbol_Prompt"),
                txts.get("IDS_RemoveSymbol_RejectSymbol_Prompt"));
            ErrorStatus errorStatus = _selector.AskForEntity();
            // A cancelled or rejected pick returns its status, and nothing is erased.
            if (errorStatus != ErrorStatus.OK)
                return errorStatus;

            EntitySelected?.Invoke(_selector.Selected);
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Empty override, so base-class finalization does not run for this command.
        /// </summary>
        public override void Finalize()
        {

        }
    }
}
