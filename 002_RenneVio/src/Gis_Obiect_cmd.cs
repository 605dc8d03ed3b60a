/*
 * Base for commands on the active document. The constructor captures the document, its editor,
 * database and current space. Evaluate runs Initialize, then the switches, then Finalize. A
 * UserBreakError is swallowed and feature-data or system exceptions are printed, so Finalize still
 * runs after any of them.
 */
using System;
using Library;
using ZWLibrary;
using RenneVio.Commands;
using RenneVio.services;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace RenneVio
{
    public class Gis_Obiect_cmd : RenneVio_cmd
    {
        protected Document doc;
        private Editor ed;
        protected Database dwg;
        protected ObjectId space;
        protected Gis_cmd_Switches _switches;
        protected ITextProvider txts = new RenneVioTexts();
        protected static IZWLogger debuglog = new RenneVioLogger_Command();

        protected Gis_Obiect_cmd()
        {
            // With no active document, reading doc.Editor on the next line throws, so these
            // commands need an open drawing.
            doc = Application.DocumentManager.MdiActiveDocument;
            ed = doc.Editor;
            dwg = ed.Document.Database;
            space = dwg.CurrentSpaceId;
            _switches = new Gis_cmd_Switches();
        }

        public override ErrorStatus Evaluate()
        {
            ErrorStatus r = Initialize();
            if (r != ErrorStatus.OK)
            {
                return r;
            }
            try
            {
                // If Run throws, r keeps the OK from Initialize, so callers see success after a
                // break or a printed error.
                r = _switches.Run();
            }
            catch (UserBreakError)
            {
            }
            catch (FeatureDataNotFoundException)
            {
                ZWPrinter.Print(txts.get("IDS_FeatureDataNotFound_Exception"));
            }
            catch (SystemException e)
            {
                ZWPrinter.Print(e);
            }
            Finalize();
            return r;
        }

        public override string cmdname()
        {
            // For example a class named InsertSymbol_cmd would give "InsertSymbol", though that
            // class overrides this.
            return GetType().Name.Replace("_cmd", "");
        }
    }
}
