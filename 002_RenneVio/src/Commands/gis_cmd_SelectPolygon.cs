/*
 * A polyline selection switch that rejects polylines with fewer than three vertices, since such a
 * shape cannot form a polygon.
 */
using Library;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    public class Gis_cmd_SelectPolygon : Gis_cmd_SelectPolyline
    {
        private ITextProvider texts;
        public Gis_cmd_SelectPolygon(Decorator decorator, ITextProvider ts) : base(decorator, ts) {
            texts = ts;
        }

        protected override ErrorStatus ValidateSelection(int selectionCount, Editor ed, bool showErrorMessage = true)
        {
            if (!hasAtLeast3Vertices(false))
            {
                string message;
                // A single picked object gets the plain message; a larger selection gets the
                // message about skipped objects.
                if (selectionCount == 1)
                {
                    message = texts.get("IDS_PickPolygon_LessThan3Vertices");
                }
                else
                {
                    message = texts.get("IDS_PickPolygon_SkippedLessThan3Vertices");
                }
                // With showErrorMessage false nothing is printed, but the selection is still
                // rejected with InvalidInput.
                if (showErrorMessage)
                {
                    ed.WriteMessage("\n" + message);
                }
                return ErrorStatus.InvalidInput;
            }
            return ErrorStatus.OK;
        }
    }
}
