/*
 * Prompts for a text identifier, searches the drawing for map symbols matching it, and makes any
 * found symbols the editor's pickfirst selection. The finder reports its result through its
 * MapsSymbolsFound event, which onSymbolsFound handles. The handler is attached before Find is
 * called, so results raised during Find reach it.
 */
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using Library;
using System;

namespace RenneVio.Commands
{
    public class Find_Map_Symbol_cmd : RenneVio_cmd
    {
        protected ITextProvider txts = new RenneVioTexts();

        private const string _cmd = "Find_Map_Symbol";

        private Find_Map_Symbol symbolsFinder = null;

        public override string cmdname()
        {
            return _cmd;
        }

        [CommandMethod(_cmd)]
        public static void BDOT500()
        {
            Find_Map_Symbol_cmd command = new Find_Map_Symbol_cmd();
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

        private void onSymbolsFound(object sender, ObjectIdsEventArgs e)
        {
            Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            // With no ids, a fixed message is written and the current implied selection is left as
            // it was.
            if (e.ids.Count == 0)
            {
                ed.WriteMessage("\nNie znaleziono symboli map");
                return;
            }
            ed.SetImpliedSelection(e.AsSelectionSet());
        }

        public override ErrorStatus Evaluate()
        {
            try
            {
                var id = new UserInputText(txts.get("IDS_Find_Map_Symbol_Prompt"), false);
                // A non-OK answer, for example a cancelled prompt, is returned at once and no
                // search runs.
                var ed_ret = id.Ask();
                if (ed_ret != ErrorStatus.OK)
                    return ed_ret;

                symbolsFinder = new Find_Map_SymbolById(id.Contents);
                symbolsFinder.MapsSymbolsFound += onSymbolsFound;
                symbolsFinder.Find();
            }
            catch (System.Exception ex)
            {
                // A user break and any other exception both end in the OK return below, and no
                // message is printed for other exceptions.
                if (ex is UserBreakError)
                    return ErrorStatus.OK;
            }
            return ErrorStatus.OK;
        }
    }
}
