/*
 * Registers the OTWT command on OTWx_cmd, keeping the inherited switches and adding a rectangle
 * switch that uses the single otwt decorator.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.Commands
{
    class OTWT_cmd : OTWx_cmd
    {

        DeOtwt otwt;
        [CommandMethod("OTWT")]
        public static void OTWT()
        {
            new OTWT_cmd().Evaluate();
        }
        /// <summary>
        /// Field initializers run before any constructor body, so rectParams (4, 2, "OTWT") is
        /// already set when initSwitches adds the rectangle switch.
        /// </summary>
        services.DrawRectangle.RectangleSymbolParams rectParams = new services.DrawRectangle.RectangleSymbolParams(4,2,"OTWT");
        private OTWT_cmd() : base()
        {
            otwt = new DeOtwt();

        }
        protected override Decorator decorator => otwt;

        protected override void initSwitches()
        {
            base.initSwitches();
            // decorator returns the stored otwt, so this switch uses the same instance on every
            // read.
            _switches.Add(new Gis_cmd_Rectangle(txts.get("IDS_Prostokatny_KWORD"), decorator, txts, rectParams));
        }

    }
}
