/*
 * Registers the SUPB command. A DeSupb built from the linetypes path styles both polygon selection
 * and polygon drawing, and the description switch labels with the fixed text BP.
 */
using RenneVio.BDOT500;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SUPB_cmd : SUPx_cmd
    {
        private DeSupb_Description supbDescription;
        private DeSupb supb;
        private SUPB_cmd() : base()
        {
            supb = new DeSupb(PlugInApplication.Appdata.LinetypesPath);
            supbDescription = new DeSupb_Description(new FixedText("BP"));
        }

        [CommandMethod("SUPB")]
        public static void SUPB()
        {
            new SUPB_cmd().Evaluate();
        }

        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(supb, txts));
            _switches.Add(new Gis_cmd_DrawPolygon(kword: txts.get("IDS_DrawPolygon_KWORD"), decorator: supb, ts: txts));
            _switches.Add(new Gis_cmd_InsertDescription(supbDescription, txts));
        }
    }
}
