/*
 * Lets the user pick a feature and selects the map symbols found for the reference carried with
 * that pick. Control runs through two events. Initialize creates a FeatureReferencedSelector and
 * attaches selectReferenced, and Evaluate starts the selector. The selector raises
 * ReferencedSelected, and selectReferenced builds a Find_Map_SymbolReferenced whose
 * MapsSymbolsFound event feeds onSymbolsFound. Initialize must run before Evaluate, because
 * selector is null until then.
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
    internal class Find_Map_Symbols_Connected_cmd : RenneVio_cmd
    {
        protected ITextProvider txts = new RenneVioTexts();

        private Find_Map_Symbol referencedFinder = null;
        private ReferencedSelector selector = null;

        private const string _cmd = "Find_Map_Symbol_Connected";

        public override string cmdname()
        {
            return _cmd;
        }

        [CommandMethod(_cmd)]
        public static void BDOT500()
        {
            Find_Map_Symbols_Connected_cmd command = new Find_Map_Symbols_Connected_cmd();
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

            
            selector = new FeatureReferencedSelector(txts.get("Find_Map_Symbols_Connected_Prompt"), txts);
            selector.ReferencedSelected += selectReferenced;
            
            return ErrorStatus.OK;
        }

        private void onSymbolsFound(object sender, ObjectIdsEventArgs e)
        {
            // With no ids, the message goes through ZWPrinter rather than the editor, and the
            // selection is left unchanged.
            if (e.ids.Count == 0)
            {
                ZWLibrary.ZWPrinter.Print("\nNie znaleziono symboli map");
                return;
            }
            Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            ed.SetImpliedSelection(e.AsSelectionSet());
        }

        public override ErrorStatus Evaluate()
        {
            try
            {
                // MissingRequiredValue from the selector ends the command quietly. Every path in
                // this method returns OK, including exceptions.
                if (selector.Initialize() == ErrorStatus.MissingRequiredValue)
                    return ErrorStatus.OK;
            }
            catch (System.Exception ex)
            {
                if (ex is UserBreakError)
                    return ErrorStatus.OK;
            }
            
            return ErrorStatus.OK;
        }

        private void selectReferenced(object sender, ReferencedEventArgs e)
        {
            string referenced = e.Odniesienie;
            // Each raised event replaces referencedFinder with a new finder and subscribes
            // onSymbolsFound to it, so every event runs its own search.
            referencedFinder = new Find_Map_SymbolReferenced(referenced);
            referencedFinder.MapsSymbolsFound += onSymbolsFound;
            referencedFinder.Find();
        }
    }
}
