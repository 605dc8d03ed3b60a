/*
 * Segmentacja command: asks for an entity, then a start point, then an end point, and passes all
 * three to services.Segmentacja. Each prompt's status is returned at once when not OK, so a cancel
 * at any step skips the later prompts and the segmentation.
 */
using RenneVio.services;
using ZWLibrary;

namespace RenneVio.Commands
{
    class Segmentacja_cmd : RenneVio_cmd
    {
        private const string _cmd = "Segmentacja";

        public override string cmdname()
        {
            return _cmd;
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("Segmentacja")]
        public static void Segmentacja()
        {
            var cmd = new Segmentacja_cmd();
            // Evaluate runs only after license and setup checks pass.
            if (cmd.Initialize() != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK) return;
            cmd.Evaluate();
        }

        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Evaluate()
        {
            var entSelector = new EntitySelector(txts.get("IDS_Segmentacja_SelectSymbol_Prompt"), txts.get("IDS_Segmentacja_RejectSymbol_Prompt"));
            var status = entSelector.AskForEntity();
            if (status != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK) return status;
            var startP = new PointSelector(txts.get("IDS_Segmentacja_StartPoint_Prompt"));
            status = startP.Evaluate();
            if (status != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK) return status;
            var endP = new PointSelector(txts.get("IDS_Segmentacja_EndPoint_Prompt"));
            status = endP.Evaluate();
            if (status != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK) return status;

            // Segmentation is built on the picked entity's id and evaluated between the two points
            // in start, end order.
            var seg = new services.Segmentacja(entSelector.Selected);
            status = seg.Evaluate(startP.Selected, endP.Selected);
            if (status != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK) return status ;

            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }

        /// <summary>
        /// Prompt strings come from this provider, not from the base _texts.
        /// </summary>
        protected Library.ITextProvider txts = new services.RenneVioTexts();
    }
}
