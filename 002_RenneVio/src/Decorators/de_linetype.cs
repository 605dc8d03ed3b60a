/*
 * Assigns linetypes to entities. DeLinetype looks up a linetype by name in the active drawing,
 * loads it from the given linetype file when it is absent, and sets it on the entity.
 * DeLinetypeContinous sets the drawing's continuous linetype instead.
 */
using System;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWLibrary;

namespace RenneVio.Decorators
{
    class DeLinetype : Decorator
    {
        string lineTypeName;
        string linetypesLocation;

        public DeLinetype(string LtName, string ltPath)
        {
            lineTypeName = LtName;
            linetypesLocation = ltPath;
        }

        /// <summary>
        /// Returns the linetype id and loads the linetype on demand. Any failure, including a
        /// missing file, is printed to the command line and yields ObjectId.Null.
        /// </summary>
        public ObjectId LT(ref Transaction tr)
        {
            try
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                LinetypeTable lttb = tr.GetObject(db.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                if (lttb.Has(lineTypeName))
                    return lttb[lineTypeName];

                // Checking the file first turns a missing path into a message that carries the
                // FileNotFound status name.
                if (!System.IO.File.Exists(linetypesLocation))
                    throw new System.Exception(ErrorStatus.FileNotFound.ToString());

                db.LoadLineTypeFile(lineTypeName, linetypesLocation);
                // The table is checked again after loading because the file may not define this
                // name; if it does not, control leaves the try and Null is returned.
                if (lttb.Has(lineTypeName))
                    return lttb[lineTypeName];
            }
            catch (System.Exception ex)
            {
                ZWPrinter.Print(Environment.NewLine + "Failed to use linetype ");
                ZWPrinter.Print(ex.Message);
            }
            return ObjectId.Null;
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {

            // Decorate reports OK even when LT returned ObjectId.Null.
            entity.LinetypeId = LT(ref tr);
            return ErrorStatus.OK;
        }
    }

    class DeLinetypeContinous : Decorator
    {
        public DeLinetypeContinous() { }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            // This uses the active document's database, not the entity's own database.
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            entity.LinetypeId = db.ContinuousLinetype;
            return ErrorStatus.OK;
        }
    }
}
