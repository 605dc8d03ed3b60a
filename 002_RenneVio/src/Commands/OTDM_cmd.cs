/*
 * Registers OTDM on OTDx_POD_cmd with a DeOtdm decorator and a DeOtdm_Description label, adding
 * nothing to the inherited switches.
 */
using Library;
using RenneVio.services;
using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;
namespace RenneVio.Commands
{
    class OTDM_cmd: OTDx_POD_cmd
    {
        DeOtdm otdm;
        protected OTDM_cmd():base()
        {
            otdm = new DeOtdm();
            _etykieta = new DeOtdm_Description();
        }
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTDM")]
        public static void OTDM()
        {
            new OTDM_cmd().Evaluate();
        }

        protected override Decorator decorator
        {
            get { return otdm; }
        }
    }
}
