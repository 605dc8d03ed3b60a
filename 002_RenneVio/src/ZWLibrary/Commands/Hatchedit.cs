/*
 * Sets a hatch's pattern origin. Overloads take a Hatch or a 3D point, and all end in the version
 * that takes an id and a 2D point. That version opens the hatch for write in its own transaction
 * on the active document. It assigns the origin and re-evaluates the hatch so the pattern is
 * rebuilt from the new origin.
 */
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.EditorInput;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWLibrary.Commands
{
    public class Hatchedit
    {
        static string COMMANDNAME = "-HATCHEDIT";
        public static void SetOrigin(Hatch h, Point3d origin)
        {
            SetOrigin(h.ObjectId, origin);
        }
        public static void SetOrigin(ObjectId id, Point3d origin)
        {
            // Z is dropped, e.g. (5, 7, 3) becomes (5, 7).
            Point2d p = new Point2d(origin.X, origin.Y);
            SetOrigin(id, p);
        }
        public static void SetOrigin(Hatch h, Point2d origin)
        {
            SetOrigin(h.ObjectId, origin);
        }
        public static void SetOrigin(ObjectId id, Point2d origin)
        {
            using (Transaction tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                Hatch h = tr.GetObject(id,OpenMode.ForWrite) as Hatch;
                if (h == null)
                {
                    // An id that does not refer to a hatch is ignored and the transaction aborted.
                    tr.Abort();
                    return;
                }
                h.Origin = origin;
                // Without this re-evaluation the new origin would not change the pattern already
                // generated.
                h.EvaluateHatch(true);
                tr.Commit();
            }
        }
    }
}
