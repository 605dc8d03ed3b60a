/*
 * Registers the OTZC command on OTZx_cmd; the DeOtzc is built once in the constructor from the
 * line-type path, and decorator returns that same instance on every read.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.Commands
{
    class OTZC_cmd : OTZx_cmd
    {
        DeOtzc otzc;

        [CommandMethod("OTZC")]
        public static void OTZC()
        {
            new OTZC_cmd().Evaluate();
        }
        protected OTZC_cmd() : base()
        {
            otzc = new DeOtzc(PlugInApplication.Appdata.LinetypesPath);

        }
        protected override Decorator decorator => otzc;
    }
}
