/*
 * Registers the SUCP command as a diameter-driven line command. The scale comes from the project
 * settings, and DeSucp decorators carry the entered diameter in centimetres.
 */
namespace RenneVio.Commands
{
    using global::BDOT500.DataModel.GESUT;
    using global::BDOT500.ProjektMapy;
    using Library;
    using RenneVio.BDOT500;
    using RenneVio.services;
    using ZwSoft.ZwCAD.Runtime;
    using zwadd = ZwSoft.ZwCAD.ApplicationServices;

    internal class SUCP_cmd : Gis_Line_cmd
    {
        protected SUCP_cmd(double scale) : base(scale, new RenneVioTexts())
        {
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("SUCP")]
        public static void SUCP()
        {
            // The scale is read once, when the command starts.
            new SUCP_cmd(RenneVio_project.Settings.ScaleDigit).Evaluate();
        }

        protected override DeLineDescription newDescription(int d)
        {
            // A new description is made on every call, so the two description switches do not
            // share an instance.
            return new DeSucp_Description(d);
        }


        /// <summary>
        /// Null until lineFormat is first read. It is then reused for every single-line switch.
        /// </summary>
        private DeSucp sucp;

        /// <summary>
        /// Built on first use, after the diameter prompt, so it carries the entered diameter.
        /// </summary>
        protected override Decorators.Decorator lineFormat => sucp ?? (sucp = new DeSucp(null, new int?(this.DiameterInCM)));

        protected override Decorators.Decorator doublelineFormat(double scaledDiameter)
        {
            // Unlike lineFormat, a new double-line decorator is built on each call.
            return new DeSucpDouble(scaledDiameter, null, new int?(this.DiameterInCM));
        }
    }
}
