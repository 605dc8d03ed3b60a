/*
 * Registers the SUEP command, a line command whose line style depends on a keyword the user picks.
 * Evaluate asks for the type, then builds the switches, then runs the base Evaluate. The order
 * matters, because decorator() reads SelectedType when the switches are built. The switches select
 * a polyline, draw a line with descriptions, or insert a description. Any keyword other than the
 * four voltage ones gives the plain DeSuep style.
 */
namespace RenneVio.Commands
{
    using Library;
    using System;
    using System.Collections.Generic;
    using ZwSoft.ZwCAD.EditorInput;
    using ZwSoft.ZwCAD.Runtime;
    using RenneVio.BDOT500;
    using RenneVio.Decorators;
    using RenneVio.services;

    internal class SUEP_cmd : Gis_Obiect_cmd
    {
        #region Polecenie

        protected SUEP_cmd()
        {
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("SUEP")]
        public static void SUEP()
        {
            new SUEP_cmd().Evaluate();
        }

        #endregion Polecenie

        public override ErrorStatus Evaluate()
        {
            // The status from AskForType is not checked. If the prompt is cancelled or throws,
            // SelectedType stays null and decorator() falls through to DeSuep.
            AskForType();
            InitSwitches();
            ErrorStatus errorStatus = base.Evaluate();
            if (errorStatus != ErrorStatus.OK)
            {
                return errorStatus;
            }
            return ErrorStatus.OK;
        }

        private ErrorStatus AskForType()
        {
            try
            {
                // Five keywords "A B C D E" become the space-separated keyword list here. The next
                // line turns them into "[A/B/C/D/E]" to show after the prompt text.
                string kwords = System.String.Join(" ", KWords);
                string kwordsWithoutuCodes = "[" + System.String.Join("/", KWords) + "]";
                PromptKeywordOptions keywords = new PromptKeywordOptions(this.txts.get("IDS_SUEP_Type_Prompt") + kwordsWithoutuCodes, kwords);
                var keywordsResult = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetKeywords(keywords);
                if (keywordsResult.Status != PromptStatus.OK)
                {
                    return ErrorStatus.DiagnosticChecksFailure;
                }
                // The chosen keyword is stored as text and later compared with the translated
                // keyword strings in decorator().
                SelectedType = keywordsResult.StringResult;
                return ErrorStatus.OK;
            }
            catch (System.Exception)
            {
                // Any exception from the prompt is reported as the same failure status as a
                // cancel.
                return ErrorStatus.DiagnosticChecksFailure;
            }
        }

        private List<string> KWords
        {
            get
            {
                // A new list is built on each read, in the order underground, low, mid, high and
                // highest voltage.
                return new List<string>() { txts.get("IDS_SUEP_KWord_underground"), txts.get("IDS_SUEP_KWord_LowVoltage"), txts.get("IDS_SUEP_KWord_MidVoltage"), txts.get("IDS_SUEP_KWord_HighVoltage"), txts.get("IDS_SUEP_KWord_HighestVoltage") };
            }
        }

        private string SelectedType;
        protected Gis_cmd_SelectPolyline selectSwitch;
        protected Gis_cmd_DrawLineWithManyDescriptions drawLineSwitch;



        private void InitSwitches()
        {
            // decorator() is called once for each switch, so the selection and drawing switches
            // get separate decorator instances.
            selectSwitch = new Gis_cmd_SelectPolyline(decorator(), txts);
            // The drawing switch is offered under the polygon keyword text.
            drawLineSwitch = new Gis_cmd_DrawLineWithManyDescriptions(txts.get("IDS_DrawPolygon_KWORD"), decorator(), descriptionDecorator(), txts);
            this._switches.Add(selectSwitch);
            this._switches.Add(drawLineSwitch);
            this._switches.Add(new Gis_cmd_InsertDescription(descriptionDecorator(), txts));
        }

        protected Decorator decorator()
        {
            // The voltage styles are built with this shared templates string. The fallback DeSuep
            // is built without it.
            string templates = PlugInApplication.Appdata.LinetypesPartsTemplates;
            if (System.String.Equals(SelectedType, txts.get("IDS_SUEP_KWord_LowVoltage")))
            {
                return new DeSuepLow(templates);
            }
            else if (System.String.Equals(SelectedType, txts.get("IDS_SUEP_KWord_MidVoltage")))
            {
                return new DeSuepMid(templates);
            }
            // This starts a new if rather than an else-if. Earlier branches have already returned,
            // so the result is the same.
            if (System.String.Equals(SelectedType, txts.get("IDS_SUEP_KWord_HighVoltage")))
            {
                return new DeSuepHigh(templates);
            }
            else if (System.String.Equals(SelectedType, txts.get("IDS_SUEP_KWord_HighestVoltage")))
            {
                return new DeSuepHighest(templates);
            }
            else
            {
                // Reached for the underground keyword and for a null or unmatched SelectedType.
                return new DeSuep();
            }
        }

        protected Decorator descriptionDecorator()
        {
            // Returns a new label on each call, so the drawing and insert-description switches do
            // not share one.
            return new DeSuepDescription();
        }
    }
}
