/*
 * Defines an interactive option that can prompt and draw, and a list of such options that runs a
 * prompt loop switching between them by keyword. Run asks the active option and, depending on the
 * returned status, switches to the option whose keyword was typed, returns to the first option, or
 * ends the loop. Each prompt offers the keywords of every other option.
 */
using RenneVio.Decorators;
using Library;
using System;
using System.Collections.Generic;
using ZWLibrary;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;
using ZwSoft.ZwCAD.ApplicationServices;
using Application = ZwSoft.ZwCAD.ApplicationServices.Core.Application;

namespace RenneVio.Commands
{
    abstract public class Gis_cmd_Switch
    {
        public string kword;                      //a global keyword definition
        public string StringResult;
        protected static IZWLogger debuglog = new RenneVioLogger_Command();
        public abstract PromptStatus Ask(string promptKWords, string globalKWords);
        public abstract ErrorStatus Draw();
        protected Gis_cmd_Switch(string kword)
        {
            this.kword = kword;
            StringResult = "";
        }
    }
    public class Gis_cmd_Switches : List<Gis_cmd_Switch>
    {
        public ErrorStatus Run()
        {

            try
            {
                // An empty list cannot run because there would be no default switch.
                if (Count == 0)
                    return ErrorStatus.BadDxfSequence;
                if (_activeSwitch == null)
                    ActivateDefault();
                PromptStatus r;
                ErrorStatus commandError;
                do
                {
                    SwitchActivated?.Invoke(this, new EventArgs());
                    r = _activeSwitch.Ask(PromptKWords, GlobalKWords);
                    commandError = ErrorStatus.OK;
                    // Cancel ends the loop with UserBreak. A keyword switches options, and an
                    // unknown keyword ends the loop with KeyNotFound. None goes back to the first
                    // option, and any other status asks the same option again.
                    if (r == PromptStatus.Cancel)
                        commandError = CommandCanceled();
                    else if (r == PromptStatus.Keyword)
                        commandError = KWordSelected(_activeSwitch.StringResult);
                    else if (r == PromptStatus.None)
                        commandError = ActivateDefault();
                } while (commandError == ErrorStatus.OK);
                return commandError;
            }
            catch (UserBreakError)
            {
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // This is reached only after an exception: a thrown user break, or any other exception
            // once it has been shown in a message box, ends Run with OK.
            return ErrorStatus.OK;
        }

        protected ErrorStatus ActivateDefault()
        {
            _activeSwitch = this[0];
            return ErrorStatus.OK;
        }
        protected ErrorStatus CommandCanceled()
        {
            return ErrorStatus.UserBreak;
        }
        virtual public List<string> KWords {
            get {
                List<string> result = new List<string>();
                // For example, with switches A, B and C and A active, the result is B and C, so
                // PromptKWords is "[B/C]" and GlobalKWords is "B C"; every switch sharing the
                // active keyword is left out.
                this.ForEach(s => { if (!string.Equals(s.kword, this._activeSwitch.kword)) result.Add(s.kword); });
                return result;
            }    
        }
        public string GlobalKWords
        {
            get
            {
                return String.Join(" ", KWords);
            }
        }
        public string PromptKWords
        {
            get
            {
                return "[" + String.Join("/", KWords) + "]";
            }
        }
        private ErrorStatus KWordSelected(string KWord)
        {
            // If several switches share the keyword, the first one wins.
            int index = this.FindIndex(s => object.Equals(s.kword, KWord));
            if (index < 0)
                return ErrorStatus.KeyNotFound;
            _activeSwitch = this[index];
            return ErrorStatus.OK;
        }
        public  EventHandler SwitchActivated;
        private Gis_cmd_Switch _activeSwitch;
    }
}
