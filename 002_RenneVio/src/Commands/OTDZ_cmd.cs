/*
 * Registers OTDZ on OTDx_POD_cmd with a DeOtdz decorator and a DeOtdz_Description label, adding
 * nothing to the inherited switches.
 */
using Library;
using RenneVio.services;
using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    class OTDZ_cmd:OTDx_POD_cmd
    {
        DeOtdz otdz;
        protected OTDZ_cmd() : base()
        {
            otdz = new DeOtdz();
            _etykieta = new DeOtdz_Description();
        }
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTDZ")]
        public static void OTDZ()
        {
            new OTDZ_cmd().Evaluate();
        }
        protected override Decorator decorator
        {
            get { return otdz; }
        }

    }
}
