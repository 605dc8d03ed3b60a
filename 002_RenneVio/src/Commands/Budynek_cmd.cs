/*
 * Base command for building polygon features, fed by three console prompts: building kind, above-
 * or below-ground, and storey count. The constructor subscribes each selector's event to a handler
 * that writes the answer into the subclass's budynek data object. Evaluate runs Initialize, then
 * initSwitches, then the switch set. initSwitches hooks the kind prompt and then the storey prompt
 * onto the draw and select switches, so both prompts run before each feature is formatted. If the
 * kind prompt is cancelled, the selector returns a non-OK status and the handler throws
 * UserBreakError, which stops the format step. The NadPodZiemny choice, stored in nadpodSelector,
 * decides which storey count a level answer goes to.
 */
using BDOT500.DataModel;
using System;
using System.Collections.Generic;
using System.Linq;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.ApplicationServices;
using Library;

namespace RenneVio.Commands
{
    /// <summary>
    /// Subclasses supply the data object the prompts fill (budynek) and build the symbol for the
    /// chosen NadPodZiemny value (CreateSymbol).
    /// </summary>
    abstract class Budynek_cmd : Gis_Poligon_cmd
    {
        /// <summary>
        /// Holds the last above- or below-ground answer, which SetLevelToData reads later.
        /// </summary>
        protected NadPodziemSelector nadpodSelector;
        protected RodzajSelector rodzajSelector;
        protected LevelSelector levelSelector;

        /// <summary>
        /// SetLevelToData returns without writing when this is null. WybranyRodzaj writes to it
        /// directly.
        /// </summary>
        protected abstract IDeDataBudynek budynek { get; }

        /// <summary>
        /// Called from OnNadPodZiemSelected before the level prompt mode and the switch decorators
        /// are updated.
        /// </summary>
        protected abstract void CreateSymbol( NadPodZiemny m );

        /// <summary>
        /// txts must already be set by the base class, because every selector keeps it for its
        /// prompts. Each handler is subscribed once per command instance.
        /// </summary>
        protected Budynek_cmd() {
            rodzajSelector = new RodzajSelector( txts );
            rodzajSelector.RodzajSelected += WybranyRodzaj;

            levelSelector = new LevelSelector( txts );
            levelSelector.LevelSelected += SetLevelToData;
            
            nadpodSelector = new NadPodziemSelector( txts );
            nadpodSelector.NadziemPodziemSelected += OnNadPodZiemSelected;
        }

        /// <summary>
        /// The level goes to the above-ground or below-ground count, depending on the most recent
        /// nadpodSelector answer. For example, after a below-ground choice, typing "2" sets
        /// liczbaKondygnacjiPodziemnych to 2. Non-numeric input arrives as 0.
        /// </summary>
        protected void SetLevelToData( object sender, EventArgs e ) {
            var eargs = e as LevelEventArgs;
            if (eargs == null )
                return;
            if (budynek == null)
                return;
            if (nadpodSelector.nadziemPodziem == NadPodZiemny.Naziemny)
                budynek.liczbaKondygnacjiNadziemnych = eargs.level;
            else
                budynek.liczbaKondygnacjiPodziemnych = eargs.level;
        }
        
        /// <summary>
        /// Order matters. The symbol is created first, then the level prompt text follows the new
        /// mode. The decorator property is then read again, so both switches use the decorator as
        /// it stands after CreateSymbol.
        /// </summary>
        protected virtual void OnNadPodZiemSelected(object sender, NadPodEvenArgs e )
        {
            CreateSymbol( e.m );

            levelSelector.SetMode(e.m);
            drawSwitch.decorator = decorator;
            selectSwitch.decorator = decorator;
        }

        /// <summary>
        /// Converts nothing itself: the event args have already turned the letter code into a
        /// RodzajWgKST value.
        /// </summary>
        protected virtual void WybranyRodzaj( object sender, RodzajBudynkuEventArgs e )
        {
            budynek.Rodzaj = e.Rodzaj;
        }


        /// <summary>
        /// base.initSwitches must run first, because decorateSwitches subscribes to drawSwitch and
        /// selectSwitch, which it creates.
        /// </summary>
        protected override void initSwitches() {
            base.initSwitches();
            decorateSwitches(); 
        }

        /// <summary>
        /// The switches are built only after Initialize succeeds. Its failure status is returned
        /// unchanged.
        /// </summary>
        public override ErrorStatus Evaluate() {
            var result = Initialize();
            if( result != ErrorStatus.OK )
                return result;
            initSwitches();
            return _switches.Run();
        }

        /// <summary>
        /// FormatWillStart handlers run in subscription order, so the kind prompt always comes
        /// before the storey prompt. Overrides can add or replace these hooks.
        /// </summary>
        protected virtual void decorateSwitches() {
            drawSwitch.FormatWillStart += askForKind;
            drawSwitch.FormatWillStart += askForLevel;
            selectSwitch.FormatWillStart += askForKind;
            selectSwitch.FormatWillStart += askForLevel;
        }

        /// <summary>
        /// A cancelled keyword prompt becomes UserBreakError, which aborts the switch that raised
        /// FormatWillStart.
        /// </summary>
        protected void askForNadPod(object sender, EventArgs e)
        {
            var result = nadpodSelector.Select();
            if (result != ErrorStatus.OK)
                throw new UserBreakError();
        }

        /// <summary>
        /// LevelSelector.Select treats an empty answer or a user break as OK, so in those cases the
        /// storey count is simply left unchanged.
        /// </summary>
        protected void askForLevel( object sender, EventArgs e )
        {
            var result = levelSelector.Select();
            if( result != ErrorStatus.OK )
                throw new UserBreakError();
        }

        /// <summary>
        /// On cancel, rodzajSelector.Ask returns UserRequestedCancel, and this throws to stop the
        /// format step.
        /// </summary>
        protected void askForKind( object sender, EventArgs e )
        {
            var result = rodzajSelector.Ask();
            if( result != ErrorStatus.OK )
                throw new UserBreakError();
        }
    }

    /// <summary>
    /// Asks for a storey count. Mode chooses between the above-ground and below-ground prompt text,
    /// and defaults to Naziemny.
    /// </summary>
    public class LevelSelector {
        readonly ITextProvider txts;
        internal NadPodZiemny Mode = NadPodZiemny.Naziemny;
        public EventHandler<LevelEventArgs> LevelSelected;

        public LevelSelector( ITextProvider txts ) {
            this.txts = txts;
        }

        public LevelSelector(NadPodZiemny Mode, ITextProvider txts) {
            this.txts = txts;
            this.Mode = Mode;
        }

        /// <summary>
        /// An empty answer raises no event. A UserBreakError is swallowed and still returns OK, so
        /// leaving this prompt does not cancel the command. Other exceptions propagate.
        /// </summary>
        public ErrorStatus Select() {
            try {
                var ui = new UserInputText( promptKondygnacji, false );
                string level = ui.Message;
                if( string.IsNullOrEmpty( level ) )
                    return ErrorStatus.OK;
                LevelSelected?.Invoke( this, new LevelEventArgs( level ) );
                return ErrorStatus.OK;
            }
            catch (UserBreakError) {
                return ErrorStatus.OK;
            }
            catch( System.Exception e ) {
                throw e;
            }
        }

        internal void SetMode(NadPodZiemny nadziempodziem) {
            Mode = nadziempodziem;
        }

        /// <summary>
        /// Read on every Select call, so a SetMode between calls changes the next prompt.
        /// </summary>
        string promptKondygnacji {
            get {
                return 
                    Mode == NadPodZiemny.Naziemny ?
                    txts.get( "IDS_Egbu_desc_topLevel_Prompt" ) :
                    txts.get( "IDS_Egbu_desc_bottomLevel_Prompt" );
            }
        }

    }

    /// <summary>
    /// Keyword prompt offering two localized choices: above ground and below ground.
    /// </summary>
    public class NadPodziemSelector 
    {
        readonly ITextProvider txts;
        internal NadPodZiemny nadziemPodziem;
        public EventHandler<NadPodEvenArgs> NadziemPodziemSelected;

        public NadPodziemSelector(ITextProvider txts) {
            this.txts = txts;
        }

        /// <summary>
        /// Space-separated global keyword list for PromptKeywordOptions, built from the same two
        /// localized strings as the prompt.
        /// </summary>
        string kwords {
            get {
                return naziemny + " " + podziemny;
            }
        }

        string naziemny {
            get {
                return txts.get("IDS_Egbu_desc_AboveGround_KWORD");
            }
        }

        string podziemny {
            get {
                return txts.get("IDS_Egbu_desc_UnderGround_KWORD");
            }
        }

        /// <summary>
        /// Builds "&lt;prompt&gt;[&lt;above&gt;/&lt;below&gt;]: ", using the same localized
        /// keywords that kwords offers.
        /// </summary>
        string prompt {
            get {
                return txts.get("IDS_Egbu_desc_budynek_Prompt") + "[" + naziemny + "/" + podziemny + "]: ";
            }
        }

        /// <summary>
        /// Any non-OK prompt status returns UserRequestedCancel without raising the event. The
        /// field is set before the event fires, so handlers see the new value.
        /// </summary>
        public ErrorStatus Select()
        {
            PromptKeywordOptions keywords = new PromptKeywordOptions(prompt, kwords);
            Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;
            PromptResult response = ed.GetKeywords(keywords);
            if (response.Status != ZwSoft.ZwCAD.EditorInput.PromptStatus.OK)
                return ErrorStatus.UserRequestedCancel;
            // Only an exact match with the above-ground keyword gives Naziemny. Every other
            // accepted keyword gives Podziemny.
            nadziemPodziem = (response.StringResult == naziemny) ? NadPodZiemny.Naziemny : NadPodZiemny.Podziemny;
            NadziemPodziemSelected?.Invoke( this, new NadPodEvenArgs( nadziemPodziem ) );
            return ErrorStatus.OK;
        }
    }

    /// <summary>
    /// Asks for a building kind as one of ten uppercase keywords. The position of the chosen
    /// keyword maps back to a lowercase letter code.
    /// </summary>
    public class RodzajSelector
    {
        readonly ITextProvider txts;
        public String Selected;
        public EventHandler<RodzajBudynkuEventArgs> RodzajSelected;

        /// <summary>
        /// The order here defines both the keyword order and the index lookup in Ask. UpperKwords
        /// keeps positions, so index i refers to the same entry in both lists.
        /// </summary>
        private List<string> rodzaje = new List<string> { "m", "g", "t", "k", "z", "b", "h", "p", "s", "i" };

        public RodzajSelector(ITextProvider txts)
        {
            this.txts = txts;
        }

        /// <summary>
        /// The returned keyword is matched case-sensitively against the uppercase list. For
        /// example, "G" is at index 1, which maps to "g" in rodzaje, and that letter is passed on
        /// in the event.
        /// </summary>
        public ErrorStatus Ask()
        {
            var doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            var response = doc.Editor.GetKeywords(budtypeOpts);
            if (response.Status != PromptStatus.OK) {
                return ErrorStatus.UserRequestedCancel;
            }
            var i = UpperKwords.FindIndex( s => string.Equals( s, response.StringResult ) );
            Selected = rodzaje[i];
            RodzajSelected?.Invoke( this, new RodzajBudynkuEventArgs( Selected ) );
            return ErrorStatus.OK;
        }
        
        /// <summary>
        /// Rebuilt on every access, in the same order as rodzaje.
        /// </summary>
        List<string> UpperKwords
        {   
            get {
                List<string> result = new List<string>();
                rodzaje.ForEach(s => result.Add(s.ToUpper())   );
                return result;

            }
        }

        /// <summary>
        /// Gives "[M/G/T/K/Z/B/H/P/S/I]" for display in the prompt.
        /// </summary>
        private string budtypeKWords {
            get {
                return "[" + String.Join( @"/", UpperKwords ) + "]";
            }
        }

        /// <summary>
        /// Gives "M G T K Z B H P S I", the global keywords the editor accepts.
        /// </summary>
        private string budTypeGlobalKWords {
            get {
                return String.Join( @" ", UpperKwords );
            }
        }

        /// <summary>
        /// A new options object is built on each access from the localized prompt plus the
        /// bracketed keyword list.
        /// </summary>
        public PromptKeywordOptions budtypeOpts {
            get {
                return new PromptKeywordOptions( txts.get( "IDS_Egbu_desc_mode_Prompt" ) + budtypeKWords, budTypeGlobalKWords );
            }
        }
    }

    /// <summary>
    /// Turns the letter code into a RodzajWgKST value when constructed. RodzajZnak converts that
    /// value back to a letter through NaZnak.
    /// </summary>
    public class RodzajBudynkuEventArgs : EventArgs {
        public RodzajWgKST Rodzaj;

        public RodzajBudynkuEventArgs( string r ) {
            Rodzaj = RodzajWgKSTExtensions.ZZnaku(r);
        }

        public string RodzajZnak {
            get {
                return Rodzaj.NaZnak();
            }
        }
    }

    /// <summary>
    /// Carries the above- or below-ground choice to OnNadPodZiemSelected.
    /// </summary>
    public class NadPodEvenArgs : EventArgs
    {
        internal NadPodZiemny m { get; }
        internal NadPodEvenArgs(NadPodZiemny m) {
            this.m = m;
        }
    }

    /// <summary>
    /// Parses the typed text. "3" gives 3, while "abc" or an empty string leaves level at 0.
    /// </summary>
    public class LevelEventArgs : EventArgs {
        public int level { get; }

        public LevelEventArgs( string level ) {
            int l;
            if( int.TryParse( level, out l ) )
                this.level = l;
        }
    }

}
