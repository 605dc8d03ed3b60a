/*
 * Registers OTDW on OTDx_POD_cmd with a DeOtdw decorator and a DeOtdw_Description label, keeping
 * the inherited switches unchanged.
 */
using Library;
using RenneVio.BDOT500;
using ZWLibrary;
using RenneVio.Decorators;

namespace RenneVio.Commands
{
    class OTDW_cmd:OTDx_POD_cmd
    {
        DeOtdw otdw;
        protected OTDW_cmd()
            : base()
        {
            otdw = new DeOtdw();
            _etykieta = new DeOtdw_Description();
        }
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTDW")]
        public static void OTDW() { new OTDW_cmd().Evaluate(); }

        protected override Decorator decorator
        {
            get { return otdw; }
        }
    }
}
