using System;
using System.Collections.Generic;
using System.Linq;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    /// <summary>
    /// Polecenie do narysowania punktu pomiarowego podwójnego stabilizowanego lub podwójnego niestabilizowanego
    /// </summary>
    class EGPG_cmd : Gis_Obiect_cmd
    {
        [CommandMethod("EGPG")]
        public static void EGPG()
        {
            new EGPG_cmd().Evaluate();
        }
        private enum EGPGType { Stabled, Unstabled }
        EGPGType pointType;
        protected EGPG_cmd() : base()
        {
            // Replaces the base text source with a new RenneVioTexts.
            txts = new RenneVioTexts();
        }
        /// <summary>
        /// Zapytaj o rodzaj
        /// </summary>
        public override ErrorStatus Evaluate()
        {
            // The type must be known before InitSwitches, because the decorator depends on
            // pointType. If the prompt is cancelled or fails, the command stops without adding any
            // switches.
            ErrorStatus _status = AskForType();
            if (_status != ErrorStatus.OK)
            {
                return _status; 
            }
            // Runs on every Evaluate call, so evaluating the same object again adds another
            // switch.
            InitSwitches();// inicjalizacja przełączników
            _status = base.Evaluate();
            if (_status != ErrorStatus.OK)
            {
                return _status;

            }
            return ErrorStatus.OK;
        }
        List<string> KWords => new List<string> { txts.get("IDS_EGPG_KWord_stable"), txts.get("IDS_EGPG_KWord_unstable") };
        /// <summary>
        /// Zapytaj jaki to typ
        /// </summary>
        /// <returns>Status polecenia - ErrorStatus</returns>
        private ErrorStatus AskForType()
        {
            try
            {
                string KWAllowed = String.Join(" ",KWords);
                // Formats the keywords for the prompt text; for example, "A" and "B" give "[A/B]".
                string kwords = '[' + String.Join("/", KWords)+']';

                PromptKeywordOptions p2 = new PromptKeywordOptions(txts.get("IDS_EGPG_Type_Prompt") + kwords, KWAllowed);
                PromptResult er = Application.DocumentManager.MdiActiveDocument.Editor.GetKeywords(p2);
                // Any status other than OK, including cancel, is returned as UserBreak.
                if (er.Status != PromptStatus.OK)
                {
                    return ErrorStatus.UserBreak;
                }
                // Anything other than the "stable" keyword is treated as unstable.
                if (er.StringResult.Equals(txts.get("IDS_EGPG_KWord_stable")))
                {
                    pointType = EGPGType.Stabled;

                }
                else
                {
                    pointType = EGPGType.Unstabled;
                }
                return ErrorStatus.OK;
            }
            catch (System.Exception)
            {

                return ErrorStatus.UserBreak;
            }
        }
        /// <summary>
        /// Utworzenie przełączników
        /// </summary>
        void InitSwitches()
        {
            _switches.Add(new Gis_cmd_InsertPoint(decorator(), txts));
        }
        protected Decorator decorator()
        {
            // The choice is read when InitSwitches runs, so AskForType must finish first.
            // Symbol B is the stabilised point (as EGPG_drawer draws it), A the unstabilised one.
            if (pointType == EGPGType.Stabled)
            {
                return new DeEgpg_B(PlugInApplication.pointsRepo);
            }
            else
            {
                return new DeEgpg_A(PlugInApplication.pointsRepo);
            }
        }
    }
}
