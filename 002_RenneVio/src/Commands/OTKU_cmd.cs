/*
 * Registers OTKU, a hardened-surface communication command. When the surface picker raises
 * SurfaceSelected, the choice is passed to otku.UpdateSurface, and AskForSurface runs when otku
 * starts a decoration. No description decorator is returned, but _etykieta is set to a
 * DeOtku_Description over contents.
 */
using ZwSoft.ZwCAD.Runtime;

using BDOT500.Model;


using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;
using RenneVio.services;

namespace RenneVio.Commands
{
    internal class OTKU_cmd : OTKx_utwardzone_cmd
    {
        private DeOtku otku;

        protected OTKU_cmd()
        {
            otku = new DeOtku(PlugInApplication.Appdata.LinetypesPath);
            _etykieta = new DeOtku_Description(contents);
            nawierzchnia.SurfaceSelected += otku.UpdateSurface;
            otku.DecorationWillStart += AskForSurface;
        }

        [CommandMethod("OTKU")]
        public static void OTKU()
        {
            new OTKU_cmd().Evaluate();
        }

        override protected Decorator decorator { get { return otku; } }
        override protected Decorator descriptionDecorator { get { return null; } }

    }
}
