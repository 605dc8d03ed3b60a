/*
 * Asks a yes/no question on the active document's command line as a keyword prompt and maps the
 * answer to a WinForms DialogResult.
 */
using System.Windows.Forms;
using ZwSoft.ZwCAD.EditorInput;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWLibrary.UserInput
{
    /// <summary>A yes/no question on the command line; Enter gives the default answer.</summary>
    public class YesNoSelector_ByCommand
    {
        private readonly string _message;
        private readonly string _yes;
        private readonly string _no;
        private readonly string _default;

        public YesNoSelector_ByCommand(string message, string yes, string no, string defaultAnswer)
        {
            _message = message;
            _yes = yes;
            _no = no;
            _default = defaultAnswer;
        }

        /// <summary>Yes or No as answered; Cancel when the user cancels.</summary>
        public DialogResult Ask()
        {
            PromptKeywordOptions options = new PromptKeywordOptions("\n" + _message);
            options.Keywords.Add(_yes);
            options.Keywords.Add(_no);
            // Pressing Enter returns this default as StringResult, so _default decides which
            // answer Enter gives.
            options.Keywords.Default = _default;
            PromptResult result = Application.DocumentManager.MdiActiveDocument.Editor.GetKeywords(options);
            if (result.Status != PromptStatus.OK) return DialogResult.Cancel;
            // Only an exact match with _yes gives Yes. Any other accepted keyword, _no included,
            // gives No.
            return result.StringResult == _yes ? DialogResult.Yes : DialogResult.No;
        }
    }
}
