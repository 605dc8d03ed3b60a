/*
 * Registers the SUSP line command at the configured scale digit. Both line decorators get
 * DiameterInCM, and descriptions carry the number d.
 */
using BDOT500.ProjektMapy;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SUSP_cmd : Gis_Line_cmd
    {
        protected SUSP_cmd(double scale) : base(scale, new RenneVioTexts())
        {
        }

        [CommandMethod("SUSP")]
        public static void SUSP()
        {
            new SUSP_cmd(RenneVio_project.Settings.ScaleDigit).Evaluate();
        }

        protected override DeLineDescription newDescription(int d)
        {
            return new DeSusp_Description(d);
        }

        protected override Decorator lineFormat
        {
            get => new DeSusp(null, DiameterInCM);
        }

        protected override Decorator doublelineFormat(double scaledDiameter)
        {
            // Unlike the single line, the double line also receives scaledDiameter as its first
            // argument.
            return new DeSuspDouble(scaledDiameter, null, DiameterInCM);
        }
    }
}
