/*
 * Registers the OTZZ command on OTZx_cmd; the DeOtzz is created once in the constructor from the
 * line-type path, and every read of decorator returns that same instance.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.Commands
{
    class OTZZ_cmd : OTZx_cmd
    {
        DeOtzz otzz;
        [CommandMethod("OTZZ")]
        public static void OTZZ()
        {
            new OTZZ_cmd().Evaluate();
        }
        protected OTZZ_cmd() : base()
        {
            otzz = new DeOtzz(PlugInApplication.Appdata.LinetypesPath);
        }
        protected override Decorator decorator => otzz;
    }
}
