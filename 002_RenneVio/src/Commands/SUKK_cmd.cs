/*
 * Registers the SUKK command. A fresh instance supplies four switches: select polygon, insert
 * rotated point, draw rectangle and insert description. They are built over three decorator
 * fields, and the one DeSukk object is shared by the selection and rectangle switches.
 */
using RenneVio.BDOT500;
using RenneVio.services;
using static RenneVio.services.DrawRectangle;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SUKK_cmd : SUKx_cmd
    {
        private DeSukk sukk = new DeSukk();
        private DeSukkPunkt sukkPoint = new DeSukkPunkt();
        private DeSukk_Description sukkDescription = new DeSukk_Description();

        private SUKK_cmd() { }

        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(sukk, txts));
            _switches.Add(new Gis_cmd_InsertRotatedPoint(sukkPoint, txts));
            // Rectangle defaults are X 2.1 and Y 1, with the prefix SUKK handed to the rectangle
            // switch.
            var rect = new RectangleSymbolParams(defaultX: 2.1, defaultY: 1, prefix: "SUKK");
            _switches.Add(new Gis_cmd_Rectangle(kword: txts.get("IDS_DrawPolygon_KWORD"), decorator: sukk, ts: txts, rectParams: rect));
            _switches.Add(new Gis_cmd_InsertDescription(sukkDescription, txts));
        }

        [CommandMethod("SUKK")]
        public static void SUKK()
        {
            new SUKK_cmd().Evaluate();
        }
    }
}
