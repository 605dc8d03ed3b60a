/*
 * Registers the OTZT command on OTZx_cmd; the DeOtzt is built once in the constructor from the
 * line-type path, and decorator hands back that stored instance each time.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.Commands
{
    class OTZT_cmd : OTZx_cmd
    {
        DeOtzt otzt;

        [CommandMethod("OTZT")]
        public static void OTZT()
        {
            new OTZT_cmd().Evaluate();
        }
        protected OTZT_cmd() : base()
        {
            otzt = new DeOtzt(PlugInApplication.Appdata.LinetypesPath);

        }
        protected override Decorator decorator => otzt;
    }
}
