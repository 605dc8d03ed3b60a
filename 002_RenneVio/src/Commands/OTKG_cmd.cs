using Library;
using RenneVio.services;
using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    /// <summary>
    /// Cycle-path command; the drogaRowerow record is saved when otkg completes.
    /// </summary>
    class OTKG_cmd:OTKx_POD_cmd
    {
         DeOtkg otkg;
        protected OTKG_cmd() : base()
        {
            // The decorator holds no data of its own: the record is the command's, saved below once.
            otkg = new DeOtkg(PlugInApplication.Appdata.LinetypesPath, new DeNullData());
            data = new DeDataOTKom(global::BDOT500.DataModel.OT_RodzajKomunikacja.drogaRowerow, cmdname());
            this.otkg.DecorationComplete += this.data.Save;
        }
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTKG")]
        public static void OTKK()
        {
            new OTKG_cmd().Evaluate();
        }
        protected override Decorator decorator
        {
            get { return otkg; }
        }
        protected override Decorator descriptionDecorator
        {
            // The label always holds the fixed text "r".
            get { return new DeOtkg_Description(new FixedText("r")); }
        }
    }
}
