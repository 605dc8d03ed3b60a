/*
 * Registers the OTZK command on OTZx_cmd; the DeOtzk is created once in the constructor from the
 * line-type path, and decorator always returns that stored instance.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.Commands
{
    class OTZK_cmd : OTZx_cmd
    {
        DeOtzk otzk;

        [CommandMethod("OTZK")]
        public static void OTZK()
        {
            new OTZK_cmd().Evaluate();
        }
        protected OTZK_cmd() : base()
        {
            otzk = new DeOtzk(PlugInApplication.Appdata.LinetypesPath);

        }
        protected override Decorator decorator => otzk;
    }
}
