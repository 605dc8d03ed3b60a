/*
 * Command OTBY draws or selects a DeOtby feature and adds a description switch. Before the select
 * or draw format step, OtbyLevelsSelector asks one question and raises LevelsSelected with a
 * LevelEventArgs. SetLevel passes the parsed value to otby.SetLevel. The label text is refreshed
 * before the description is formatted.
 */
using RenneVio.BDOT500;
using RenneVio.Commands;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;
using System;
using Library;

namespace RenneVio.Commands
{
    class OTBY_cmd : OTBx_bud_cmd
    {
        private DeOtby otby;
        private TextProvider contents;
        OtbyLevelsSelector levelsSelector;
       
        /// <summary>
        /// contents is shared by the DeOtby_Etykieta label and the description switch's refresh
        /// handler.
        /// </summary>
        protected OTBY_cmd() {
            otby = new DeOtby();
            contents = new OTBYLevelAttributeText();
            levelsSelector = new OtbyLevelsSelector( txts );
            levelsSelector.LevelsSelected += SetLevel;
            _etykieta = new DeOtby_Etykieta( contents );
        }

        [CommandMethod("OTBY")]
        public static void OTBY()
        {
            new OTBY_cmd().Evaluate();
        }

        /// <summary>
        /// Expects the LevelEventArgs raised by OtbyLevelsSelector.Update. Non-numeric input
        /// arrives as 0.
        /// </summary>
        void SetLevel( object sender, EventArgs e ) {
            var eargs = e as LevelEventArgs;
            otby.SetLevel( eargs.level );
        }

        protected override Decorators.Decorator decorator => otby;

        protected override DeDataOTBuB otBuBData => otby.data as DeDataOTBuB;

        /// <summary>
        /// base.initSwitches must run first, because it creates _selectSwitch and _drawSwitch. The
        /// description switch is added last.
        /// </summary>
        protected override void initSwitches() {
            base.initSwitches();
            _selectSwitch.FormatWillStart += levelsSelector.Update;
            _drawSwitch.FormatWillStart += levelsSelector.Update;
            _descriptionSwitch = new Gis_cmd_InsertDescription( _etykieta, txts,
                new FeatureReferencedSelector( txts.get( "IDS_SelectDescribedFeature_Prompt" ), txts
                ) );
            _descriptionSwitch.FormatWillStart += (contents as OTBYLevelAttributeText).Update;
            _switches.Add( _descriptionSwitch );
        }
    }

    /// <summary>
    /// Single-prompt counterpart of OtblLevelsSelector. It reuses LevelEventArgs, so the answer is
    /// parsed to one int.
    /// </summary>
    class OtbyLevelsSelector {
        public EventHandler<EventArgs> LevelsSelected;
        readonly ITextProvider txts;

        public OtbyLevelsSelector( ITextProvider txts ) {
            this.txts = txts;
        }
        /// <summary>
        /// The prompt text comes from a new RenneVioTexts rather than the txts field. A non-OK
        /// answer throws UserBreakError and no event is raised.
        /// </summary>
        internal void Update( object sender, EventArgs e ) {
            ITextProvider t = new RenneVioTexts();
            var ui = new UserInputText( t.get( "IDS_Otby_desc_Prompt" ), false );
            if( ui.Ask() != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK )
                throw new UserBreakError();
            LevelsSelected?.Invoke( this, new LevelEventArgs( ui.Contents ) );
        }
    }
}
