/*
 * Registers the SUKM command with four switches. Polygon selection and rectangle drawing share one
 * DeSukm, while point and description insertion use their own decorators. Unlike SUKK, the point
 * switch here inserts without rotation.
 */
using RenneVio.BDOT500;
using RenneVio.services;
using static RenneVio.services.DrawRectangle;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SUKM_cmd : SUKx_cmd
    {
        private DeSukm sukm = new DeSukm();
        private DeSukmPunkt sukmPoint = new DeSukmPunkt();
        private DeSukm_Description sukmDescription = new DeSukm_Description();

        private SUKM_cmd() { }

        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(sukm, txts));
            _switches.Add(new Gis_cmd_InsertPoint(sukmPoint, txts));
            // The positional arguments follow the defaultX, defaultY, prefix order named in SUKK:
            // X 3, Y 2, prefix SUKM.
            var rect = new RectangleSymbolParams(3, 2, "SUKM");
            _switches.Add(new Gis_cmd_Rectangle(kword: txts.get("IDS_DrawPolygon_KWORD"), decorator: sukm, ts: txts, rectParams: rect));
            _switches.Add(new Gis_cmd_InsertDescription(sukmDescription, txts));
        }

        [CommandMethod("SUKM")]
        public static void SUKM()
        {
            new SUKM_cmd().Evaluate();
        }
    }
}
