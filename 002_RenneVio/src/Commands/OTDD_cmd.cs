/*
 * Registers OTDD with four ways to produce the feature: select a polygon, draw a rectangle, draw a
 * circle, or insert it as a point symbol. The first three share otdd and the last uses asPunkt.
 */
using Library;
using RenneVio.Decorators;
using RenneVio.services;
using static RenneVio.services.DrawRectangle;
using ZWLibrary;
using RenneVio.BDOT500;
namespace RenneVio.Commands
{
    class OTDD_cmd:OTDx_cmd
    {
        DeOtdd otdd;
        DeOtddPunkt asPunkt;
        /// <summary>
        /// Parameters for the rectangle switch, tagged with the command name, as OTDA does with its
        /// own.
        /// </summary>
        services.DrawRectangle.RectangleSymbolParams rectParams =
            new services.DrawRectangle.RectangleSymbolParams(4, 2, "OTDD");
       
        protected OTDD_cmd()
            : base()
        {
            otdd = new DeOtdd();
            asPunkt = new DeOtddPunkt();
        }
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTDD")]
        public static void OTDD()
        {
            new OTDD_cmd().Evaluate();
        }
        protected override Decorator poligon
        {
            get { return otdd; }
        }
        protected override void initSwitches()
        {
            // The inherited switches are not added here; only these four are offered.
            _switches.Add(new Gis_cmd_SelectPolygon(otdd, txts));
            _switches.Add(new Gis_cmd_Rectangle(txts.get("IDS_Prostokatny_KWORD"), this.otdd,txts,rectParams ));
            _switches.Add(new Gis_cmd_DrawCircle(txts.get("IDS_Okragly_KWORD"), otdd, txts, 2));
            _switches.Add(new Gis_cmd_InsertPoint(txts.get("IDS_AsSymbol_KWORD"), asPunkt, txts));
        }
    }
}
