/*
 * Registers a command that asks for a text fragment and finds symbol names whose labels contain
 * it, ignoring case. It offers them as keywords and sends the chosen name to the command line as
 * the next command.
 */
using System.Collections.Generic;
using Library;
using RenneVio.services;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace RenneVio
{
    class RunMe_cmd
    {
        /// <summary>
        /// The command is started by typing a colon.
        /// </summary>
        [CommandMethod(":")]
        public static void Run()
        {
            ITextProvider txts = new RenneVioTexts();
            Database db = HostApplicationServices.WorkingDatabase;
            Document doc = Application.DocumentManager.GetDocument(db);
            Editor ed = doc.Editor;

            PromptStringOptions pso = new PromptStringOptions(txts.get("IDS_RunMe_prompt"));
            PromptResult pr = ed.GetString(pso);
            if (pr.Status != PromptStatus.OK)
            {
                return;
            }

            List<string> names = AliasFinder.Find(pr.StringResult);
            if (names == null || names.Count == 0)
            {
                // Cancelled input returns silently, but an empty match prints a warning.
                ed.WriteMessage(txts.get("IDS_RunMe_NothingFound_warning"));
                return;
            }

            // Names become both the bracketed choices shown and the keyword list, e.g. names A and
            // B give "[A/B]" and keywords "A B".
            PromptKeywordOptions pko = new PromptKeywordOptions(
                txts.get("IDS_RunMe_Choose") + "[" + string.Join("/", names) + "]",
                string.Join(" ", names));
            PromptResult kr = ed.GetKeywords(pko);
            if (kr.Status != PromptStatus.OK)
            {
                return;
            }
            // The trailing space submits the name like Enter. The chosen command runs after this
            // one returns and is echoed on the command line.
            doc.SendStringToExecute(kr.StringResult + " ", true, false, true);
        }
    }
}
