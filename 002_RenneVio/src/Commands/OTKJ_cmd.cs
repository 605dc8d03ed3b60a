/*
 * Registers OTKJ with the same surface wiring as OTKC. Before decorating, DeOtkj asks for a
 * surface through the inherited AskForSurface, and it receives the selection through
 * UpdateSurface.
 */
using System;
using Library;
using RenneVio.services;
using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;
using System.Windows.Forms;

namespace RenneVio.Commands
{
    class OTKJ_cmd:OTKx_utwardzone_cmd
    {
        DeOtkj otkj;
        protected OTKJ_cmd()
            : base()
        {
            otkj = new DeOtkj(PlugInApplication.Appdata.LinetypesPath);
            _etykieta = new DeOtkj_Description(this.contents);
            this.nawierzchnia.SurfaceSelected += otkj.UpdateSurface;
            // The explicit EventHandler wrapper is equivalent to the method-group form that OTKC
            // uses.
            this.otkj.DecorationWillStart += new System.EventHandler<EntityEventArgs>(this.AskForSurface);
        }
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTKJ")]
        public static void OTKJ()
        {
            new OTKJ_cmd().Evaluate();
        }
        protected override Decorator decorator
        {
            get { return otkj; }
        }
    }
}
