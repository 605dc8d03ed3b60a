/*
 * Registers the OTWZ command on OTWx_cmd with one shared DeOtwz, and replaces the inherited switch
 * setup with its own pair.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class OTWZ_cmd : OTWx_cmd
    {

        DeOtwz otwz;
        [CommandMethod("OTWZ")]
        public static void OTWZ()
        {
            new OTWZ_cmd().Evaluate();
        }
        services.DrawRectangle.RectangleSymbolParams rectParams = new services.DrawRectangle.RectangleSymbolParams(4, 2, "OTWZ");
        private OTWZ_cmd() : base()
        {
            otwz = new DeOtwz();
        }
        protected override Decorator decorator => otwz;

        protected override void initSwitches()
        {
            // Unlike OTWT, this override does not call base.initSwitches; it adds a select-polygon
            // switch and a rectangle switch, the latter under the draw-polygon keyword with
            // parameters (4, 2, "OTWZ").
            _switches.Add(new Commands.Gis_cmd_SelectPolygon(decorator, txts));
            _switches.Add(new Commands.Gis_cmd_Rectangle(txts.get("IDS_DrawPolygon_KWORD"), decorator, txts, rectParams));
        }
    }
}
