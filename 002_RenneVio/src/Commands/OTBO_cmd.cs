/*
 * Command OTBO offers four input modes in place of the inherited switch set: select a polygon,
 * draw a rectangle, draw a circle, or insert a point symbol. otbo and punkt are built on the same
 * DeDataOtbo instance, which the data property also returns, so every mode writes to one data
 * object. AskForBudynek runs before each drawing mode formats its feature.
 */
using RenneVio.BDOT500;
using RenneVio.Commands;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.Commands
{
    class OTBO_cmd : OTBx_cmd
    {
        private DeOtbo otbo;
        DeOtboPunkt punkt;
        private DeDataOTZwB _data;

        protected Gis_cmd_Rectangle _rectSwitch;
        protected Gis_cmd_DrawCircle _circSwitch;
        protected Gis_cmd_InsertPoint _insertSwitch;

        /// <summary>
        /// Both decorators get _data, so an answer stored by one is seen by the other and by data.
        /// </summary>
        protected OTBO_cmd() {
            _data = new DeDataOtbo();
            otbo = new DeOtbo( _data );
            punkt = new DeOtboPunkt( _data );
        }

        /// <summary>
        /// base.initSwitches is not called, so only the four switches added here are offered, in
        /// the order they are added. Only the rectangle and point switches report PointSelected to
        /// onPointSelected.
        /// </summary>
        protected override void initSwitches() {
            _rectSwitch = new Gis_cmd_Rectangle( txts.get("IDS_Prostokatny_KWORD"), otbo, txts,
                new DrawRectangle.RectangleSymbolParams( 4.0, 2.0, "OTBO" ) );
            _rectSwitch.PointSelected += onPointSelected;
            _rectSwitch.FormatWillStart += AskForBudynek;
            _circSwitch = new Gis_cmd_DrawCircle( txts.get("IDS_Okragly_KWORD"), otbo, txts, 0.0 );
            _circSwitch.FormatWillStart += AskForBudynek;
            _insertSwitch = new Gis_cmd_InsertPoint( txts.get( "IDS_AsSymbol_KWORD" ), punkt, txts );
            _insertSwitch.PointSelected += onPointSelected;
            _insertSwitch.FormatWillStart += AskForBudynek;

            _switches.Add( new Gis_cmd_SelectPolygon( otbo, txts ) );
            _switches.Add( _rectSwitch );
            _switches.Add( _circSwitch );
            _switches.Add( _insertSwitch );
        }


        protected override Decorators.Decorator decorator => otbo;

        protected override DeDataOTZwB data => _data;       

        [CommandMethod("OTBO")]
        public static void OTBO()
        {
            new OTBO_cmd().Evaluate();
        }
    }
}
