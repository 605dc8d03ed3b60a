/*
 * Sets up the SUTW command with four switches on a shared DeSutw decorator: select a polygon,
 * insert a DeSutwPunkt point, draw a rectangle, and add a label.
 */
using System.Windows.Forms;

using ZwSoft.ZwCAD.DatabaseServices;

using RenneVio.Decorators;
using RenneVio.BDOT500;
using RenneVio.model;
using RenneVio.services;

using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.ProjektMapy;
using BDOT500;

namespace RenneVio.Commands
{
    class SUTW_cmd : SUTx_cmd
    {
        DeSutw sutw;
        /// <summary>
        /// A single label decorator instance is used for the whole command run.
        /// </summary>
        DeSutw_Description sutwDescription;
        DeSutwPunkt sutwPoint;

        private SUTW_cmd()
        {
            sutw = new DeSutw();
            sutwPoint = new DeSutwPunkt();
            sutwDescription = new DeSutw_Description();
        }

        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(sutw, txts));
            _switches.Add(new Gis_cmd_InsertPoint(sutwPoint, txts));
            // Passes these symbol parameters unchanged to the rectangle switch.
            var symbolParams = new DrawRectangle.RectangleSymbolParams(2, 2, "SUTW");
            // Uses the draw-polygon keyword text for the rectangle switch.
            var cmd = new Gis_cmd_Rectangle(txts.get("IDS_DrawPolygon_KWORD"), sutw, txts, symbolParams);
            _switches.Add(cmd);
            _switches.Add(new Gis_cmd_InsertDescription(sutwDescription, txts));
        }

        [CommandMethod("SUTW")]
        public static void SUTW()
        {
            new SUTW_cmd().Evaluate();
        }
    }
}
