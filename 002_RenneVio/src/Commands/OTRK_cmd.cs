/*
 * Registers OTRK, a variant of OT_Skarpa_cmd that gives the base constructor a DeOtrk decorator
 * built from the linetypes path and new DeOtrkData.
 */
using ZwSoft.ZwCAD.Runtime;

using BDOT500.Model;

using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    internal class OTRK_cmd: OT_Skarpa_cmd
    {
        [CommandMethod("OTRK")]
        public static void OTRK()
        {
            new OTRK_cmd().Evaluate();
        }

        protected OTRK_cmd()
               : base(new DeOtrk(PlugInApplication.Appdata.LinetypesPath, new DeOtrkData()))
        { }

    }
}
