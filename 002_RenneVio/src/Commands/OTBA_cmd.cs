/*
 * Command OTBA draws or selects a DeOtba feature and adds a description. Before the select or draw
 * format step, levelsSelector asks for two numbers and passes them to otba.SetLevels. The
 * description switch refreshes the shared contents text before it formats, and the
 * DeOtba_Description label is built on that text.
 */
using RenneVio.BDOT500;
using RenneVio.Commands;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;
using System;

namespace RenneVio.Commands
{
    class OTBA_cmd : OTBx_bud_cmd
    {
        private DeOtba otba;
        private TextProvider contents;
        private OtblLevelsSelector levelsSelector;

        /// <summary>
        /// contents is shared by the label and the description switch's refresh handler, so both
        /// use the same text object.
        /// </summary>
        protected OTBA_cmd() {
            otba = new DeOtba( PlugInApplication.Appdata.LinetypesPath );
            contents = new OTBLLevelsttributeText();
            levelsSelector = new OtblLevelsSelector( txts );
            levelsSelector.LevelsSelected += SetLevel;
            _etykieta = new DeOtba_Description( contents );
        }

        /// <summary>
        /// Expects the LevelsEventArgs raised by OtblLevelsSelector.Update.
        /// </summary>
        void SetLevel( object sender, EventArgs e ) {
            var eargs = e as LevelsEventArgs;
            otba.SetLevels( eargs.l1, eargs.l2 );
        }
        [CommandMethod("OTBA")]
        public static void OTBA()
        {
            new OTBA_cmd().Evaluate();
        }


        protected override Decorators.Decorator decorator => otba;

        protected override DeDataOTBuB otBuBData => otba.data as DeDataOTBuB;

        /// <summary>
        /// base.initSwitches creates _selectSwitch and _drawSwitch, so it must run before their
        /// events are hooked. The description switch is added last.
        /// </summary>
        protected override void initSwitches() {
            base.initSwitches();
            _selectSwitch.FormatWillStart += levelsSelector.Update;
            _drawSwitch.FormatWillStart += levelsSelector.Update;
            _descriptionSwitch = new Gis_cmd_InsertDescription( _etykieta, txts,
                new FeatureReferencedSelector( txts.get( "IDS_SelectDescribedFeature_Prompt" ), txts ) );
            _descriptionSwitch.FormatWillStart += (contents as OTBLLevelsttributeText).Update;
            _switches.Add( _descriptionSwitch );
        }

    }
}
