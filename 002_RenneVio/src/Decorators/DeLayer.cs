/*
 * Moves an entity onto a named layer of the active document and creates the layer first if the
 * layer table does not have it. A new layer takes its color from the last four characters of its
 * name. Exact codes in a switch are tried first, then the first three of those characters are
 * looked up in a prefix table, and black is the fallback. The layer is unlocked before the entity
 * is reassigned. Any exception during reassignment is caught and ignored, so Decorate returns OK
 * either way.
 */
using System.Collections.Generic;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Colors;

namespace RenneVio.Decorators
{
    class DeLayer : Decorator
    {
        string layerName;
        public DeLayer(string LayerName)
        {
            layerName = LayerName;
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {

            // The layer name is the one given to the constructor, and the same transaction carries
            // the layer creation and the entity change.
            PutEntityOnLayer(layerName, entity, tr);
            return ErrorStatus.OK;
        }

        static void PutEntityOnLayer(string layerName, Entity Ent, Transaction tr)
        {
            Document mdi = Application.DocumentManager.MdiActiveDocument;
            LayerTable lt = (LayerTable)tr.GetObject(mdi.Database.LayerTableId,
                         OpenMode.ForWrite);
            LayerTableRecord ltr;
            if (!lt.Has(layerName))
            {
                ltr = new LayerTableRecord();
                ltr.Name = layerName;
                // Only the last four characters choose the color, so the name needs at least four
                // characters or Substring throws; for example "X_SUEL" yields "SUEL" and therefore
                // (255,64,64).
                ltr.Color = ColorFromCode(layerName.Substring(layerName.Length - 4));
                lt.UpgradeOpen();
                lt.Add(ltr);
                // Registering the new record with the transaction makes it commit or roll back
                // together with the rest of the work.
                tr.AddNewlyCreatedDBObject(ltr, true);
            }
            // The record is reopened by name whether it was just created or already existed, so
            // from here on ltr is the table entry.
            ltr = (LayerTableRecord)tr.GetObject(
                           lt[layerName], OpenMode.ForWrite);
            // Unlocking comes before the entity is opened for write, and the layer stays unlocked
            // afterwards.
            ltr.IsLocked = false;
            try
            {
                (tr.GetObject(Ent.Id, OpenMode.ForWrite) as Entity).LayerId = ltr.ObjectId;
            }
            catch
            {

            }
          

        }

        private static Color ColorFromCode(string code)
        {
           

            // Exact four-character codes are matched first and case-sensitively, so "dres" matches
            // only in lower case.
            switch (code)
            {
                case "SUWD":
                case "SUWG":
                case "SUEO":
                case "SUEM":
                case "SUEA":
                case "SUTW":
                    return Color.FromRgb(0, 0, 0);
                case "SUEL":
                    return Color.FromRgb(255, 64, 64);
                case "OTZL":
                case "OTZG":
                    return Color.FromRgb(0, 128, 0);
                case "OTWS":
                case "OTWP":
                    return Color.FromRgb(89, 217, 255);
                case "EGKK":
                    return Color.FromRgb(36, 188, 36);
                case "EGUG":
                    return Color.FromRgb(0, 128, 0);
                case "dres":
                    return Color.FromRgb(125, 150, 255);
                case "PRGU":
                    return Color.FromRgb(227, 153, 51);
                case "PRPL":
                    return Color.FromRgb(247, 229, 203);
            }

            // This is reached only when no exact code matched. Its keys are three-character
            // prefixes, and the table is rebuilt on every call.
            Dictionary<string, Color> _colors = new Dictionary<string, Color>()
            {
                ["SUK"] = Color.FromRgb(128, 51, 0),
                ["SUW"] = Color.FromRgb(0, 0, 255),
                ["SUE"] = Color.FromRgb(255, 0, 0),
                ["SUG"] = Color.FromRgb(191, 191, 0),
                ["SUC"] = Color.FromRgb(210, 0, 210),
                ["SUT"] = Color.FromRgb(255, 145, 0)
            };

            Color c ;

            // For example, "SUKX" misses the switch, but its prefix "SUK" hits and gives
            // (128,51,0), while "ABCD" misses both.
            if (_colors.TryGetValue(code.Substring(0, 3), out c)) return c;


            // Black is the fallback, the same value the first switch group returns.
            return Color.FromRgb(0, 0, 0);
        }
    }
}
