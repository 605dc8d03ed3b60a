/*
 * Registers OTWG, a variant of OT_Skarpa_cmd that gives the base constructor a DeOtwg decorator
 * built from the linetypes path.
 */
using ZwSoft.ZwCAD.Runtime;

using RenneVio.Decorators;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    internal class OTWG_cmd : OT_Skarpa_cmd
    {
        [CommandMethod("OTWG")]
        public static void OTWG()
        {
            new OTWG_cmd().Evaluate();
        }

        protected OTWG_cmd()
            : base(new DeOtwg(PlugInApplication.Appdata.LinetypesPath))
        { }

    }
}
