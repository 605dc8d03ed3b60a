using Library;
using RenneVio.services;
using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    /// <summary>
    /// Elevated-road (estakada) command; the record is created here but not subscribed to save.
    /// </summary>
    class OTKE_cmd:OTKx_cmd
    {
        DeOtke otke;
        protected OTKE_cmd():base()
        {
            otke = new DeOtke();
            data = new DeDataOTKom(global::BDOT500.DataModel.OT_RodzajKomunikacja.estakada, cmdname());
        }
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTKE")]
        public static void OTKE()
        {
            new OTKE_cmd().Evaluate();
        }
        protected override Decorator decorator
        {
            get { return otke; }
        }
    }
}
