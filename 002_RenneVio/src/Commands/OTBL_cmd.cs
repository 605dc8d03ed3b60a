/*
 * Command OTBL draws or selects a DeOtbl feature and adds a description switch. Before the select
 * or draw format step, OtblLevelsSelector asks two numbered prompts and raises LevelsSelected with
 * both answers. SetLevel passes the parsed numbers to otbl.SetLevels. The label text is refreshed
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
    class OTBL_cmd : OTBx_bud_cmd
    {
        private DeOtbl otbl;
        private TextProvider contents;
        private OtblLevelsSelector levelsSelector;

        /// <summary>
        /// contents is shared by the DeOtbl_Etykieta label and the description switch's refresh
        /// handler.
        /// </summary>
        protected OTBL_cmd() {
            otbl = new DeOtbl( PlugInApplication.Appdata.LinetypesPath );
            contents = new OTBLLevelsttributeText();
            levelsSelector = new OtblLevelsSelector( txts );
            levelsSelector.LevelsSelected += SetLevel;
            _etykieta = new DeOtbl_Etykieta( contents );
        }

        /// <summary>
        /// Expects the LevelsEventArgs raised by OtblLevelsSelector.Update.
        /// </summary>
        void SetLevel( object sender, EventArgs e ) {
            var eargs = e as LevelsEventArgs;
            otbl.SetLevels( eargs.l1, eargs.l2 );
        }
        /// <summary>
        /// The attribute registers the command as OTBL; the method name does not change that.
        /// </summary>
        [CommandMethod("OTBL")]
        public static void EGBL()
        {
            new OTBL_cmd().Evaluate();
        }

        protected override DeDataOTBuB otBuBData => otbl.data as DeDataOTBuB;

        protected override Decorators.Decorator decorator => otbl;

        /// <summary>
        /// base.initSwitches must run first, because it creates _selectSwitch and _drawSwitch.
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


    /// <summary>
    /// Asks two questions in turn and reports both answers in one event. OTBA also uses this
    /// selector.
    /// </summary>
    class OtblLevelsSelector {
        public EventHandler<EventArgs> LevelsSelected;
        readonly ITextProvider txts;

        public OtblLevelsSelector( ITextProvider txts ) {
            this.txts = txts;
        }
        /// <summary>
        /// Either prompt returning non-OK throws UserBreakError and aborts the format step. The
        /// event fires only after both prompts are answered.
        /// </summary>
        internal void Update( object sender, EventArgs e ) {
            // Prompts come from a new RenneVioTexts, not from the txts field.
            ITextProvider t = new RenneVioTexts();
            var ui = new UserInputText( t.get( "IDS_Egbl_desc_pierwszy_Prompt" ), false );
            if( ui.Ask() != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK )
                throw new UserBreakError();
            var ui2 = new UserInputText( t.get( "IDS_Egbl_desc_drugi_Prompt" ), false );
            if( ui2.Ask() != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK )
                throw new UserBreakError();
            // The raw answers are parsed in LevelsEventArgs, not here.
            LevelsSelected?.Invoke( this, new LevelsEventArgs( ui.Contents, ui2.Contents ) );
        }
    }

    class LevelsEventArgs : EventArgs
    {
        public int l1;
        public int l2;

        /// <summary>
        /// A failed parse leaves the value at 0. For example, answers "2" and "x" give l1 = 2 and
        /// l2 = 0.
        /// </summary>
        public LevelsEventArgs( string l1, string l2 ) {
            int.TryParse( l1, out this.l1 );
            int.TryParse( l2, out this.l2 );
        }
    }
}
