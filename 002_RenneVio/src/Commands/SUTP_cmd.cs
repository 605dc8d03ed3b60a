/*
 * Registers the SUTP command. It first asks the user to pick one of two types by keyword, and only
 * then builds its switches, because the line decorator depends on that choice. Evaluate runs the
 * prompt, the switch setup and the base evaluation in that order, stopping at the first non-OK
 * status. Every call to decorator() or descriptionDecorator() makes a new object, so no two
 * switches share one.
 */
using System;
using System.Collections.Generic;
using ZwSoft.ZwCAD.EditorInput;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SUTP_cmd : Gis_Obiect_cmd
    {
        private enum CordType
        {
            Podziemny,
            Napowietrzny
        }
        [CommandMethod("SUTP")]
        public static void SUTP()
        {
            new SUTP_cmd().Evaluate();
        }

        /// <summary>
        /// This holds Podziemny, the first enum value, until AskForType assigns it.
        /// </summary>
        private CordType coordtype;

        protected SUTP_cmd() : base()
        {
        }

        public override ErrorStatus Evaluate()
        {
            var status = AskForType();
            if (status != ErrorStatus.OK)
                return status;

            // This must follow AskForType, since decorator() reads coordtype when the switches are
            // built.
            InitSwitches();
            status = base.Evaluate();
            if (status != ErrorStatus.OK)
                return status;

            return ErrorStatus.OK;
        }

        private List<string> KWords
        {
            get => new List<string> { txts.get("IDS_SUTP_KWord_underground"), txts.get("IDS_SUTP_KWord_overhead") };
        }

        private ErrorStatus AskForType()
        {
            try
            {
                // With keywords A and B, the accepted list is "A B" and the prompt ends with
                // [A/B].
                string keyWord = String.Join(" ", KWords);
                string welcomeString = "[" + String.Join("/", KWords) + "]";
                PromptKeywordOptions pKeyOpts = new PromptKeywordOptions(txts.get("IDS_SUEP_Type_Prompt") + welcomeString, keyWord);
                PromptResult pKeyRes = Application.DocumentManager.MdiActiveDocument.Editor.GetKeywords(pKeyOpts);
                // Cancelling, or any other non-OK prompt result, ends the command as a user break.
                if (pKeyRes.Status != PromptStatus.OK)
                {
                    return ErrorStatus.UserBreak;
                }
                // Only an exact match with the underground keyword selects Podziemny; any other
                // result falls through to Napowietrzny.
                if (pKeyRes.StringResult.Equals(txts.get("IDS_SUTP_KWord_underground")))
                {
                    coordtype = CordType.Podziemny;
                }
                else
                {
                    coordtype = CordType.Napowietrzny;
                }
                return ErrorStatus.OK;
            }
            catch (System.Exception)
            {
                // An exception raised during the prompt is also reported as a user break.
                return ErrorStatus.UserBreak;
            }
        }

        private void InitSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(decorator(), txts));
            _switches.Add(new Gis_cmd_DrawLineWithManyDescriptions(txts.get("IDS_DrawPolygon_KWORD"), decorator(), descriptionDecorator(), txts));
            _switches.Add(new Gis_cmd_InsertDescription(descriptionDecorator(), txts));
        }

        protected Decorator decorator()
        {
            // Podziemny gets DeSutp, and the other type gets DeSutpOverhead, which additionally
            // takes the linetypes path.
            if (coordtype == CordType.Podziemny)
            {
                return new DeSutp(null, false);
            }
            else
            {
                return new DeSutpOverhead(PlugInApplication.Appdata.LinetypesPath, null, false);
            }
        }
        protected Decorator descriptionDecorator()
        {
            return new DeSutpDescription();
        }
    }
}
