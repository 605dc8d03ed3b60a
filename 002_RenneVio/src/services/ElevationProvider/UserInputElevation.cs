/*
 * Asks the user in the editor for an elevation value and keeps the answer. The value is exposed
 * both as a number (Elevation) and as formatted text (Message), so one object serves as an
 * elevation provider and a text provider.
 */
using ZwSoft.ZwCAD.EditorInput;
using BDOT500.Services;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
namespace RenneVio.services.ElevationProvider
{
    class UserInputElevation : IElevationProvider, TextProvider
    {
        private double? _defval;
        private string Prompt;
        public UserInputElevation(string prompt)
        {
            Prompt = prompt;
        }

        /// <summary>
        /// Any prompt status other than OK, such as a cancel, returns UserBreak and leaves
        /// Elevation unchanged.
        /// </summary>
        public ErrorStatus Ask()
        {
            Document doc = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Result = doc.Editor.GetDouble(Options);
            if (Result.Status != ZwSoft.ZwCAD.EditorInput.PromptStatus.OK)
                return ErrorStatus.UserBreak;
            Elevation = Result.Value;
            return ErrorStatus.OK;
        }
        public double Elevation { get; private set; }
        public PromptDoubleResult Result { get; private set; }
        /// <summary>
        /// Builds fresh options on every access. A default value is applied only when _defval has a
        /// value.
        /// </summary>
        public ZwSoft.ZwCAD.EditorInput.PromptDoubleOptions Options 
        { 
            get
            {
                ZwSoft.ZwCAD.EditorInput.PromptDoubleOptions opt = new ZwSoft.ZwCAD.EditorInput.PromptDoubleOptions(Prompt);
                if (_defval != null)
                    opt.DefaultValue = (double)_defval;

                return opt;
            }

        }
        /// <summary>
        /// Before a successful Ask, this formats the default Elevation of 0.
        /// </summary>
        public string Message { get { return ToStringConverters.DoubleToString(Elevation); } }
    }
}
