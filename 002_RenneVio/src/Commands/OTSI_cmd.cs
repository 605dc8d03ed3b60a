/*
 * Registers OTSI, which only supplies a DeOtsi decorator built from the linetypes path. It
 * overrides no switches, so the switch set and the rest of the workflow come from OTSx_cmd.
 */
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;

using BDOT500.Model;

using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;


namespace RenneVio.Commands
{
    internal class OTSI_cmd : OTSx_cmd
    {
        DeOtsi otsi;

        [CommandMethod("OTSI")]
        public static void OTSI()
        {
            new OTSI_cmd().Evaluate();
        }

        private OTSI_cmd()
        {
            otsi = new DeOtsi(PlugInApplication.Appdata.LinetypesPath);
        }
        
        override protected Decorator decorator { get { return otsi;} }
    }
}
