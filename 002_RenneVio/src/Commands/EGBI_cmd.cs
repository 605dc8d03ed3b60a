/*
 * Registers the EGBI command; its constructor runs after the base constructor and adds a
 * select-polygon switch and a draw-polygon switch for the inherited Evaluate to use.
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
    class EGBI_cmd : Gis_Obiect_cmd
    {
        [CommandMethod("EGBI")]
        public static void EGBI()
        {
            new EGBI_cmd().Evaluate();
        }
        protected EGBI_cmd() : base()
        {
            var datpath = PlugInApplication.Appdata.LinetypesPath;
            _switches.Add(new Commands.Gis_cmd_SelectPolygon(new DeEgbi(datpath), txts));
            // Each switch gets its own DeEgbi built from the same line-type path, so the two
            // switches share no decorator object.
            _switches.Add(new Commands.Gis_cmd_DrawPolygon(txts.get("IDS_DrawPolygon_KWORD"), new DeEgbi(datpath), txts));

        }
    }
}
