/*
 * Registers the EGBZ command on Gis_Poligon_cmd; only the decorator is supplied here, and because
 * it is expression-bodied, each read builds a new DeEgbz from the line-type path.
 */
using RenneVio.Commands;
using RenneVio.BDOT500;
using RenneVio.services;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ErrorStatus = ZwSoft.ZwCAD.Runtime.ErrorStatus;
using ZwSoft.ZwCAD.Runtime;
using BDOT500;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Colors;

namespace RenneVio.Commands
{
    class EGBZ_cmd : Gis_Poligon_cmd
    {
        [CommandMethod("EGBZ")]
        public static void EGBZ()
        {
            new EGBZ_cmd().Evaluate();
        }

        protected override Decorator decorator => new DeEgbz(PlugInApplication.Appdata.LinetypesPath);
    }
}
