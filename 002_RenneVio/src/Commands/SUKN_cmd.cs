/*
 * Registers the SUKN command, which has no point switch. One DeSukn serves both polygon selection
 * and rectangle drawing, and a separate decorator handles the description.
 */
using RenneVio.BDOT500;
using RenneVio.services;
using static RenneVio.services.DrawRectangle;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SUKN_cmd : SUKx_cmd
    {
        private DeSukn sukn = new DeSukn();
        private DeSukn_Description suknDescription = new DeSukn_Description();

        private SUKN_cmd() { }

        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(sukn, txts));
            // Equal X and Y defaults of 3, with prefix SUKN.
            var rect = new RectangleSymbolParams(3, 3, "SUKN");
            _switches.Add(new Gis_cmd_Rectangle(kword: txts.get("IDS_DrawPolygon_KWORD"), decorator: sukn, ts: txts, rectParams: rect));
            _switches.Add(new Gis_cmd_InsertDescription(suknDescription, txts));
        }

        [CommandMethod("SUKN")]
        public static void SUKN()
        {
            new SUKN_cmd().Evaluate();
        }
    }
}
