/*
 * Registers the SULO line command. It overrides the inherited switch setup with a selection switch
 * plus either a single or a double line drawing switch, and it yields no line descriptions.
 */
using BDOT500.ProjektMapy;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SULO_cmd : Gis_Line_cmd
    {
        protected SULO_cmd(double scale) : base(scale, new RenneVioTexts())
        {
        }

        [CommandMethod("SULO")]
        public static void SULO()
        {
            new SULO_cmd(RenneVio_project.Settings.ScaleDigit).Evaluate();
        }

        protected override Decorator lineFormat
        {
            get => new DeSulo();
        }

        protected override Decorator doublelineFormat(double d)
        {
            return new DeSuloDouble(d);
        }

        protected override void InitSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(newLineFormat(), txts));
            // Only one drawing switch is added, chosen by IsSingleLine. Both variants use the same
            // keyword text, and each switch gets its own decorator from newLineFormat.
            if (IsSingleLine)
            {
                _switches.Add(new Gis_cmd_DrawLine(txts.get("IDS_DrawDoubleLine_KWORD"), newLineFormat(), txts));
            }
            else
            {
                _switches.Add(new Gis_cmd_DrawDoubleLine_cmd(txts.get("IDS_DrawDoubleLine_KWORD"), newLineFormat(), txts));
            }
        }

        /// <summary>
        /// Returning null here gives this command no line description decorator.
        /// </summary>
        protected override DeLineDescription newDescription(int d)
        {
            return null;
        }
    }
}
