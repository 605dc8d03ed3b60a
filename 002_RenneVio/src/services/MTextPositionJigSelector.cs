/*
 * Lets the user drag an MText to a new place with a jig: Evaluate runs Editor.Drag on the active
 * document, which calls Sampler to read the cursor and Update to move the text's Location there.
 */
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.ApplicationServices.Core;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;

namespace RenneVio.services
{
    /// <summary>
    /// Selektor pozycji MText w sterowaniu dynamicznym
    /// </summary>
    class MTextPositionJigSelector : JigMover
    {
        public MTextPositionJigSelector(Entity ent) : base(ent) { }

        public override bool Evaluate()
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            PromptResult result = doc.Editor.Drag(this);

            // A null result prints InvalidInput. Cancel or None return false, and any other status
            // counts as accepted.
            if (result is null)
            {
                ZWPrinter.Print(ErrorStatus.InvalidInput);
                return false;
            }

            if (result.Status == PromptStatus.Cancel || result.Status == PromptStatus.None)
            {
                return false;
            }

            return true;
        }

        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            PromptPointResult point = prompts.AcquirePoint(options);

            if (point.Status == PromptStatus.OK)
            {
                // A repeated point returns NoChange so that nothing is redrawn; m_tempPoint and
                // options come from JigMover.
                if (m_tempPoint == point.Value) { return SamplerStatus.NoChange; }
                else { m_tempPoint = point.Value; }
                return SamplerStatus.OK;
            }

            return SamplerStatus.Cancel;
        }

        protected override bool Update()
        {
            // The dragged entity must be an MText for this cast to give a usable object.
            var mtext = Entity as MText;
            mtext.Location = m_tempPoint;
            return true;
        }
    }
}
