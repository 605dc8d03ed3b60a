/*
 * Registers the SUGP command as a diameter-driven line command. Its single-line decorator is built
 * in the constructor, before the diameter is known. The DiameterSelected event later writes the
 * entered value into that decorator. The first description asks the user for a mode keyword, and
 * every later description reuses it. Each label joins the mode and the diameter in centimetres.
 */
namespace RenneVio.Commands
{
    using global::BDOT500.DataModel.GESUT;
    using global::BDOT500.ProjektMapy;
    using Library;
    using System.Collections.Generic;
    using RenneVio.BDOT500;
    using RenneVio.services;

    internal class SUGP_cmd : Gis_Line_cmd
    {
        protected SUGP_cmd(double scale) : base(scale, new RenneVioTexts())
        {
            // The handler is attached before Evaluate runs, so it catches the event AskForDiameter
            // raises.
            DiameterSelected += SetDataDiameter;
            // DiameterInCM is still 0 here, because no diameter has been entered yet.
            // SetDataDiameter corrects Srednica later.
            this.sugp = new DeSugp(null, new int?(this.DiameterInCM));
        }

        private void SetDataDiameter(object sender, double e)
        {
            // e is the integer as typed. For 15 the decorator gets 15, the same value as
            // DiameterInCM.
            sugp.Srednica = e;
        }

        #region Polecenie
        [ZwSoft.ZwCAD.Runtime.CommandMethod("SUGP")]
        public static void SUGP()
        {
            new SUGP_cmd(RenneVio_project.Settings.ScaleDigit).Evaluate();
        }
        #endregion

        private List<string> KWords
        {
            get
            {
                return new List<string>() { "g", "gn", "gp", "gs", "gw" };
            }
        }

        protected override DeLineDescription newDescription(int d)
        {
            JoinedTexts texts = new JoinedTexts();
            // Only the first call prompts. The base InitSwitches calls this twice, so the user is
            // asked for the mode once, and both labels use the same mode.
            if (desc == null)
            {
                string mode = new UserInputKWORD(txts.get("IDS_SUGP_mode_Prompt"), KWords).Message;
                texts.Add(new FixedText(mode));
                // d is DiameterInCM, so an entry of 15 gives the texts [mode, "15"].
                texts.Add(new FixedText(d.ToString()));
                desc = mode;
            }
            else
            {
                texts.Add(new FixedText(desc));
                texts.Add(new FixedText(d.ToString()));
            }
            return new DeSugp_Description(texts);
        }
        private string desc;
        private DeSugp sugp;

        /// <summary>
        /// Always the constructor's instance, so every single-line switch shares it and sees the
        /// updated Srednica.
        /// </summary>
        protected override RenneVio.Decorators.Decorator lineFormat => sugp;

        protected override RenneVio.Decorators.Decorator doublelineFormat(double scaledDiameter)
        {
            // Built at call time, so it already has the entered diameter and needs no event
            // update.
            return new DeSugpDouble(scaledDiameter, null, new int?(this.DiameterInCM));
        }
    }
}
