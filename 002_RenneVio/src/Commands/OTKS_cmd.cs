/*
 * Registers OTKS for stairs. Before either the drawer or the selector formats the DeOtks
 * decorator, Update asks the user for the stairs' start and direction and passes them to otks.
 * Both switches are built once in the constructor, so their event subscriptions stay with the same
 * instances that initSwitches adds.
 */
using Library;
using System;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class OTKS_cmd:OTKx_cmd
    {
        DeOtks otks;
        DirectionSelector stairsDirection;
        Gis_cmd_DrawStairs drawer;
        Gis_cmd_SelectStairs selector;
        protected OTKS_cmd() : base()
        {
            otks = new DeOtks();
            // base() has already run, so txts is available for these prompts.
            this.stairsDirection = new DirectionSelector(this.txts.get("IDS_StairsBegin_Prompt"),this.txts.get("IDS_StairsDirection_Prompt"));
            this.selector = new Gis_cmd_SelectStairs(this.otks, this.txts);
            this.selector.FormatWillStart += this.Update;
            this.drawer = new Gis_cmd_DrawStairs(this.txts.get("IDS_DrawPolygon_KWORD"), this.otks, this.txts);
            this.drawer.FormatWillStart += this.Update;
        }

        protected override void initSwitches()
        {
            // Replaces the inherited switches, with drawing offered before selection.
            _switches.Add(this.drawer);
            _switches.Add(this.selector);
        }
        protected override Decorator decorator
        {
            get { return otks; }
        }
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTKS")]
        public static void OTKS()
        {
            new OTKS_cmd().Evaluate();
        }

        public void Update(object sender, EventArgs e)
        {

            // Any status other than OK throws UserBreakError, so formatting does not continue
            // without a direction.
            if (stairsDirection.AskForDirection() != ErrorStatus.OK)
                throw new UserBreakError();

            otks.SetDirection(stairsDirection.StartPoint, stairsDirection.EndPoint);
        }

    }
}
