/*
 * Registers the SULL line command at the configured scale digit, styling single lines with DeSull
 * and double lines with DeSullDouble.
 */
using BDOT500.ProjektMapy;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SULL_cmd : Gis_Line_cmd
    {
        protected SULL_cmd(double scale) : base(scale, new RenneVioTexts())
        {
        }

        [CommandMethod("SULL")]
        public static void SULL()
        {
            new SULL_cmd(RenneVio_project.Settings.ScaleDigit).Evaluate();
        }

        /// <summary>
        /// Every description pairs the number d with the fixed text KT, so no user prompt is
        /// involved, unlike SUKP.
        /// </summary>
        protected override DeLineDescription newDescription(int d)
        {
            return new DeSull_Description(d, new FixedText("KT"));
        }

        protected override Decorator lineFormat
        {
            get => new DeSull();
        }

        protected override Decorator doublelineFormat(double d)
        {
            return new DeSullDouble(d);
        }
    }
}
