/*
 * Command OTBS draws or selects stairs in place of the inherited switch set. Before either switch
 * formats a feature, Update asks for a start point and a direction and passes them to
 * otbs.SetDirection. AskForBudynek then runs. The draw switch also reports picked points to
 * onPointSelected.
 */
using RenneVio.BDOT500;
using RenneVio.Commands;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;
using System;

namespace RenneVio.Commands
{
    class OTBS_cmd : OTBx_cmd
    {
        DirectionSelector stairsDirection;
        private DeOtbs otbs;

        /// <summary>
        /// DirectionSelector gets the start-point and direction prompt texts from txts.
        /// </summary>
        protected OTBS_cmd() {
            otbs = new DeOtbs();
            stairsDirection = 
                new DirectionSelector( txts.get("IDS_StairsBegin_Prompt"), txts.get("IDS_StairsDirection_Prompt") );
        }

        /// <summary>
        /// Handlers run in subscription order, so the direction is asked before the building.
        /// base.initSwitches is not called.
        /// </summary>
        protected override void initSwitches() {
            _selectSwitch = new Gis_cmd_SelectStairs( otbs, txts );
            _selectSwitch.FormatWillStart += Update;
            _selectSwitch.FormatWillStart += AskForBudynek;
            _switches.Add( _selectSwitch );

            _drawSwitch = new Gis_cmd_DrawStairs( txts.get( "IDS_DrawPolygon_KWORD" ), otbs, txts );
            _drawSwitch.FormatWillStart += Update;
            _drawSwitch.FormatWillStart += AskForBudynek;
            _drawSwitch.PointSelected += onPointSelected;
            _switches.Add( _drawSwitch );
        }

        protected override DeDataOTZwB data => otbs.data as DeDataOTZwB;       

        /// <summary>
        /// Cancelling the direction prompt throws UserBreakError, which stops the format step
        /// before SetDirection runs.
        /// </summary>
        public void Update( object sender, EventArgs e ) {
            if( stairsDirection.AskForDirection() != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK )
                throw new UserBreakError();
            otbs.SetDirection( stairsDirection.StartPoint, stairsDirection.EndPoint );
        }

        [CommandMethod("OTBS")]
        public static void OTBS()
        {
            new OTBS_cmd().Evaluate();
        }

        protected override Decorators.Decorator decorator => otbs;

    }
}
