/*
 * Registers the EGBW command; its constructor runs after the base constructor and adds a
 * select-polygon switch and a draw-polygon switch for the inherited Evaluate.
 */
using BDOT500;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class EGBW_cmd : Gis_Obiect_cmd
    {
        [CommandMethod("EGBW")]
        public static void EGBW()
        {
            new EGBW_cmd().Evaluate();
        }
        protected EGBW_cmd() : base()
        {
            var linetypePath = PlugInApplication.Appdata.LinetypesPath;
            _switches.Add(new Commands.Gis_cmd_SelectPolygon(new DeEgbw(linetypePath), txts));
            // Both switches read the line-type path once into a local variable, but each gets its
            // own DeEgbw, so no decorator instance is shared.
            _switches.Add(new Commands.Gis_cmd_DrawPolygon(txts.get("IDS_DrawPolygon_KWORD"), new DeEgbw(linetypePath), txts));


        }
    }
}
