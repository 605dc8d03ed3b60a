/*
 * Registers the SUKP line command at the configured scale digit. Single and double lines are
 * styled by DeSukp decorators fed with DiameterInCM. Line descriptions combine a type keyword with
 * a number.
 */
using BDOT500.ProjektMapy;
using System.Collections.Generic;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SUKP_cmd : Gis_Line_cmd
    {
        private string desc;

        protected SUKP_cmd(double scale) : base(scale, new RenneVioTexts()) { }

        [CommandMethod("SUKP")]
        public static void SUKP()
        {
            new SUKP_cmd(RenneVio_project.Settings.ScaleDigit).Evaluate();
        }

        /// <summary>
        /// On the first call the user picks a keyword from KWords, and it is cached in desc. Later
        /// calls reuse it, so one command run asks only once. With kd chosen and d equal to 150,
        /// the parts are kd then 150.
        /// </summary>
        protected override DeLineDescription newDescription(int d)
        {
            JoinedTexts result = new JoinedTexts();
            // If the prompt's message is null, desc stays null and the next call asks again.
            if (desc == null)
            {
                string typ = new UserInputKWORD(txts.get("IDS_SUKP_mode_Prompt"), KWords).Message;
                result.Add(new FixedText(typ));
                result.Add(new FixedText(d.ToString()));
                desc = typ;
            }
            else
            {
                result.Add(new FixedText(desc));
                result.Add(new FixedText(d.ToString()));
            }
            return new DeSukp_Description(result);
        }
        private List<string> KWords
        {
            get => new List<string> { "k", "kd", "kl", "ko", "kp", "ks" };
        }

        protected override Decorator lineFormat
        {
            get => new DeSukp(null, DiameterInCM);
        }

        protected override Decorator doublelineFormat(double d)
        {
            return new DeSukpDouble(d, null, DiameterInCM);
        }
    }
}
