/*
 * Registers OTKC on OTKx_utwardzone_cmd, hooking its DeOtkc decorator to the inherited surface
 * picker. Starting a decoration calls AskForSurface, and a selected surface is passed to
 * otkc.UpdateSurface.
 */
using Library;
using RenneVio.services;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using ZWLibrary;
using System.Windows.Forms;

namespace RenneVio.Commands
{
    class OTKC_cmd:OTKx_utwardzone_cmd
    {
        protected OTKC_cmd():base()
        {
            otkc = new DeOtkc(PlugInApplication.Appdata.LinetypesPath);
            _etykieta = new DeOtkc_Description(this.contents);
            // otkc must already exist here, since this line and the next subscribe to its events.
            this.nawierzchnia.SurfaceSelected += otkc.UpdateSurface;
            this.otkc.DecorationWillStart += this.AskForSurface;
        }
        DeOtkc otkc;
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTKC")]
        public static void OTKC()
        {
            new OTKC_cmd().Evaluate();
        }
        protected override Decorator decorator
        {
            get { return otkc; }
        }
    }
}
