/*
 * Wraps three editor prompts of the active document: pick one entity, give a point, or select any
 * entities. Each prompt lives in a small object whose Selected or Items holds the last accepted
 * answer. EntitySelector and PointSelector turn the prompt status into an ErrorStatus: OK,
 * UserBreak on cancel, and InvalidInput for every other status. SSGet returns the PromptStatus
 * unchanged.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWLibrary
{
    /// <summary>Asks the user to pick one entity.</summary>
    public class EntitySelector
    {
        private readonly string _prompt;
        private readonly string _rejectMessage;

        public EntitySelector(string prompt, string rejectMessage)
        {
            _prompt = prompt;
            _rejectMessage = rejectMessage;
        }

        /// <summary>
        /// This is ObjectId.Null until a pick succeeds, and it keeps the previous pick when a later
        /// prompt fails. Check the returned status before reading it.
        /// </summary>
        public ObjectId Selected { get; private set; }

        /// <summary>OK with Selected set; UserBreak when the user cancels, InvalidInput otherwise.</summary>
        public ErrorStatus AskForEntity()
        {
            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
            // The leading new line starts the prompt on a fresh command-line line.
            PromptEntityOptions options = new PromptEntityOptions("\n" + _prompt);
            options.SetRejectMessage(_rejectMessage);
            PromptEntityResult result = ed.GetEntity(options);
            if (result.Status == PromptStatus.OK)
            {
                Selected = result.ObjectId;
                return ErrorStatus.OK;
            }
            // Every status other than OK or Cancel, such as None or Error, becomes InvalidInput.
            return result.Status == PromptStatus.Cancel ? ErrorStatus.UserBreak : ErrorStatus.InvalidInput;
        }
    }

    /// <summary>Asks the user for a point, optionally from a base point.</summary>
    public class PointSelector
    {
        private readonly PromptPointOptions _options;

        public PointSelector(string prompt)
        {
            _options = new PromptPointOptions("\n" + prompt);
        }

        /// <summary>
        /// This chains to the first constructor so that _options exists before the base point is
        /// set. UseBasePoint makes the editor draw a rubber-band line from that point.
        /// </summary>
        public PointSelector(string prompt, Point3d basePoint) : this(prompt)
        {
            _options.BasePoint = basePoint;
            _options.UseBasePoint = true;
        }

        /// <summary>
        /// This is the origin until a point is accepted, and it keeps the earlier point after a
        /// failed prompt.
        /// </summary>
        public Point3d Selected { get; private set; }

        /// <summary>OK with Selected set; UserBreak when the user cancels, InvalidInput otherwise.</summary>
        public ErrorStatus Evaluate()
        {
            PromptPointResult result = Application.DocumentManager.MdiActiveDocument.Editor.GetPoint(_options);
            if (result.Status == PromptStatus.OK)
            {
                Selected = result.Value;
                return ErrorStatus.OK;
            }
            return result.Status == PromptStatus.Cancel ? ErrorStatus.UserBreak : ErrorStatus.InvalidInput;
        }
    }

    /// <summary>A selection of any entities made by the user.</summary>
    public class SSGet
    {
        /// <summary>
        /// Items starts empty, so it is never null before the first prompt.
        /// </summary>
        public ObjectIdCollection Items { get; private set; } = new ObjectIdCollection();

        public PromptStatus AskForAnyEntities()
        {
            PromptSelectionResult result = Application.DocumentManager.MdiActiveDocument.Editor.GetSelection();
            if (result.Status == PromptStatus.OK)
                Items = new ObjectIdCollection(result.Value.GetObjectIds());
            return result.Status;
        }
    }
}
