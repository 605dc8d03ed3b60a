/*
 * Registers OTDF as a point-only command: poligon returns null and the only switch inserts a
 * DeOtdfPunkt.
 */
using Library;
using RenneVio.services;
using ZWLibrary;
using RenneVio.BDOT500;
using RenneVio.Decorators;
namespace RenneVio.Commands
{
    class OTDF_cmd:OTDx_cmd
    {
        OTDF_cmd():base()
        {
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTDF")]
        public static void OTDF()
        {
            new OTDF_cmd().Evaluate();
        }

        protected override Decorator poligon
        {
            get { return null; }
        }

        protected override void initSwitches()
        {
           // base.initSwitches is not called, so this point insertion is the single switch.
           _switches.Add(new Gis_cmd_InsertPoint(new DeOtdfPunkt(),txts));
            
        }

        
    }
}
