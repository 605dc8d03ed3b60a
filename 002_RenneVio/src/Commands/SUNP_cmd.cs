/*
 * Registers the SUNP line command at the configured scale digit. Both line decorators are built
 * from DiameterInCM, and descriptions come from the number d alone.
 */
using BDOT500.ProjektMapy;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SUNP_cmd : Gis_Line_cmd
    {
        protected SUNP_cmd(double scale) : base(scale, new RenneVioTexts())
        {
        }

        [CommandMethod("SUNP")]
        public static void SUNP()
        {
            new SUNP_cmd(RenneVio_project.Settings.ScaleDigit).Evaluate();
        }

        protected override DeLineDescription newDescription(int d)
        {
            // The description takes only d, with no fixed text and no user prompt.
            return new DeSunp_Description(d);
        }

        protected override Decorator lineFormat
        {
            get => new DeSunp(DiameterInCM);
        }

        protected override Decorator doublelineFormat(double scaledDiameter)
        {
            return new DeSunpDouble(DiameterInCM);
        }
    }
}
