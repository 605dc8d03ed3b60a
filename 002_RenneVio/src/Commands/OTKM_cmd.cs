/*
 * Registers OTKM on OTKx_cmd with a DeOtkm decorator and leaves the inherited switches unchanged.
 */
using Library;
using RenneVio.services;
using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    class OTKM_cmd:OTKx_cmd
    {
        DeOtkm otkm;
        protected OTKM_cmd() : base()
        {
            otkm = new DeOtkm();
        }
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTKM")]
        public static void OTKM()
        {
            new OTKM_cmd().Evaluate();
        }
        protected override Decorator decorator
        {
            get { return otkm; }
        }
    }
}
