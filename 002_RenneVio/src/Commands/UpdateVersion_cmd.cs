using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using RenneVio;
using RenneVio.Commands;
using ZwSoft.ZwCAD.GraphicsInterface;





#if ZWCAD
using HostMgd.ApplicationServices;
#else
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
#endif

namespace RenneVio.Commands
{
    public partial class UpdateVersion_cmd : RenneVio_cmd
    {
        #region Zmienne
        //Zmienne globalne
        private const string _cmd = "UpdateVersion";
        


        
        #endregion
        #region Konstruktory

        [CommandMethod("UpdateVersion")]
        public static void UpdateVersion()
        {
            var cmd = new UpdateVersion_cmd();
            if (cmd.Initialize() != ErrorStatus.OK) return;
            cmd.Evaluate();
            cmd.Finalize();
        }

        #endregion

        #region Metody

        protected override ErrorStatus Initialize()
        {
            // Zwrócony kod błędu
            ErrorStatus status = ErrorStatus.OK;

            // Zainicjowanie komendy w klasie bazowej
            status = base.Initialize();
            if (status != ErrorStatus.OK) return status;
            

            // Jeżeli wszystko zainicjowało się poprawnie to
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Rewrites the features of the picked entity in the current format
        /// (UpdateVersionGML.Update); a cancelled pick changes nothing.
        /// </summary>
        public override ErrorStatus Evaluate()
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            var entityOpt = new ZwSoft.ZwCAD.EditorInput.PromptEntityOptions("\n" + txts.get("IDS_UpdateVersion_Prompt"));
            var entityRes = doc.Editor.GetEntity(entityOpt);
            if (entityRes.Status != ZwSoft.ZwCAD.EditorInput.PromptStatus.OK)
                return ErrorStatus.InvalidInput;
            using (Transaction transaction = doc.Database.TransactionManager.StartTransaction())
            {
                ErrorStatus status = UpdateVersionGML.Update(entityRes.ObjectId, transaction);
                if (status == ErrorStatus.OK)
                    transaction.Commit();
                return status;
            }
        }

        public override string cmdname()
        {
            return _cmd;
        }


        protected Library.ITextProvider txts = new services.RenneVioTexts();

        private static IZWLogger debuglog = new RenneVioLogger_Command();

        #endregion
    }
}
