/*
 * Sets up the SUWP line command. While it is being built, it asks for a network type through a
 * keyword prompt, and the remaining steps come from Gis_Line_cmd.Evaluate. The single-line and
 * double-line decorators are built with the chosen type and DiameterInCM. Descriptions are built
 * from an integer value given by the base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ZwSoft.ZwCAD.DatabaseServices;

using RenneVio.Decorators;
using RenneVio.BDOT500;
using RenneVio.model;
using RenneVio.services;

using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.ProjektMapy;
using BDOT500.DataModel.GESUT;
using BDOT500;

namespace RenneVio.Commands
{
    class SUWP_cmd : Gis_Line_cmd
    {
        /// <summary>
        /// Stays null when the answer matches neither keyword.
        /// </summary>
        GES_TypSUWP? SelectedType = null;
        protected SUWP_cmd(double scale) : base(scale, new RenneVioTexts())
        {
            // The question is asked before Evaluate, so the type is fixed for the whole run.
            AskForType();
        }

        [CommandMethod("SUWP")]
        public static void SUWP()
        {
            // The scale comes from the project settings.
            var instance = new SUWP_cmd(RenneVio_project.Settings.ScaleDigit);
            instance.Evaluate();
        }

        protected override DeLineDescription newDescription(int d)
        {
            return new DeSuwp_Description(d);
        }

        protected override Decorator lineFormat
        {
            get
            {
                // Builds a new decorator on each read, using the current type and diameter.
                return new DeSuwp(SelectedType, DiameterInCM);
            }
        }

        protected override Decorator doublelineFormat(double scaledDiameter)
        {
            return new DeSuwpDouble(scaledDiameter, SelectedType, DiameterInCM);
        }

        private void AskForType()
        {
            string words = String.Join(" ", KWords);
            // For example, keyword texts A and B give "[A/B]", which is shown after the prompt
            // text.
            string dSymbol = "[" + String.Join("/", KWords) + "]";
            string prompt = txts.get("IDS_SUEP_Type_Prompt") + dSymbol;

            PromptKeywordOptions opt = new PromptKeywordOptions(prompt, words);
            string keyword = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetKeywords(opt).StringResult;

            // The answer is compared with the same localized texts that were offered as keywords.
            if (String.Equals(keyword, txts.get("IDS_SUWP_General")))
            { SelectedType = GES_TypSUWP.ogolny; }
            else if (String.Equals(keyword, txts.get("IDS_SUWP_Local")))
            { SelectedType = GES_TypSUWP.lokalny; }
            else
                SelectedType = null;
        }

        /// <summary>
        /// Builds a new list on each read, in the order General then Local. The same order is used
        /// for the keywords and for the prompt.
        /// </summary>
        private List<string> KWords
        {
            get
            {
                return new List<string> {
                    txts.get("IDS_SUWP_General"),
                    txts.get("IDS_SUWP_Local")
                };
            }
        }
    }

}
