/*
 * Registers the SUKS command. One DeSuks drives both polygon selection and circle drawing. Point
 * insertion, offered under the symbol keyword, and description insertion use their own decorators.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SUKS_cmd : Commands.SUKx_cmd
    {
        private DeSuks suks = new DeSuks();
        private DeSuksPunkt suksPoint = new DeSuksPunkt();
        private DeSuks_Description suksDescription = new DeSuks_Description();

        protected SUKS_cmd() { }

        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(suks, txts));
            _switches.Add(new Gis_cmd_InsertPoint(kword: txts.get("IDS_AsSymbol_KWORD"), s: suksPoint, ts: txts));
            // minR is 1 here, where the SUPK circle switch passes 0.0 in the same position.
            _switches.Add(new Gis_cmd_DrawCircle(kword: txts.get("IDS_DrawPolygon_KWORD"), decorator: suks, ts: txts, minR: 1));
            _switches.Add(new Gis_cmd_InsertDescription(suksDescription, txts));
        }

        [CommandMethod("SUKS")]
        public static void SUKS()
        {
            new SUKS_cmd().Evaluate();
        }
    }
}
