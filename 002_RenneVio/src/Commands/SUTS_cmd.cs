/*
 * Registers the SUTS command. One DeSuts drives both polygon selection and rectangle drawing, a
 * rotated point insertion uses DeSutsPunkt, and a separate decorator handles descriptions. All
 * three are created in the constructor.
 */
using RenneVio.BDOT500;
using static RenneVio.services.DrawRectangle;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SUTS_cmd : SUTx_cmd
    {
        private DeSuts suts;
        private DeSutsPunkt sutsPoint;
        private DeSuts_Description sutsDescription;

        private SUTS_cmd() : base()
        {
            suts = new DeSuts();
            sutsPoint = new DeSutsPunkt();
            sutsDescription = new DeSuts_Description();
        }

        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(suts, txts));
            _switches.Add(new Gis_cmd_InsertRotatedPoint(sutsPoint, txts));
            // Rectangle defaults are X 2 and Y 1 with prefix SUTS, in the defaultX, defaultY,
            // prefix order.
            var rect = new RectangleSymbolParams(2, 1, "SUTS");
            _switches.Add(new Gis_cmd_Rectangle(kword: txts.get("IDS_DrawPolygon_KWORD"), decorator: suts, ts: txts, rectParams: rect));
            _switches.Add(new Gis_cmd_InsertDescription(sutsDescription, txts));
        }

        [CommandMethod("SUTS")]
        public static void SUTS()
        {
            new SUTS_cmd().Evaluate();
        }
    }
}
