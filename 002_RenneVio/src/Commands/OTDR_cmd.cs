/*
 * Registers OTDR on OTDx_POD_cmd with a DeOtdr decorator built from the linetypes path and a
 * DeOtdr_Description label, keeping the inherited switches.
 */
using Library;
using RenneVio.services;
using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;
namespace RenneVio.Commands
{
    class OTDR_cmd:OTDx_POD_cmd
    {
        DeOtdr otdr;
        protected OTDR_cmd():base()
        {
            otdr = new DeOtdr(PlugInApplication.Appdata.LinetypesPath);
            _etykieta = new DeOtdr_Description();
        }
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTDR")]
        public static void OTDR()
        {
            new OTDR_cmd().Evaluate();
        }

        protected override Decorator decorator
        {
            get { return otdr; }
        }
    }
}
