/*
 * Adds new entities to a block table record inside the caller's transaction. Chains of overloads
 * all end in Add(Entity, Transaction, BlockTableRecord). The ObjectId overload opens the space for
 * write. The record overload falls back to the active space on null and upgrades a record that is
 * open only for read. The line and polyline helpers build the entity with database defaults, hand
 * it back through out, then add it. ZWCAD exceptions are returned as their ErrorStatus.
 */
using System.Collections.Generic;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZWLibrary
{
    /// <summary>
    /// Adds new entities to a space (a block table record) inside the caller's transaction. Without
    /// a space (or with a null one) the active space is used.
    /// </summary>
    public static class ZWDrawer
    {
        public static ErrorStatus Add(Entity entity, Transaction tr)
        {
            return Add(entity, tr, Blocks.ActiveSpace());
        }

        public static ErrorStatus Add(Entity entity, Transaction tr, ObjectId space)
        {
            try
            {
                // The as cast gives null when the id is not a block table record, and the next
                // overload then uses the active space instead.
                return Add(entity, tr, tr.GetObject(space, OpenMode.ForWrite) as BlockTableRecord);
            }
            catch (Exception e)
            {
                // Exception here is ZwSoft.ZwCAD.Runtime.Exception, through the Runtime using, so
                // only ZWCAD errors become a status. Other exceptions propagate to the caller.
                return e.ErrorStatus;
            }
        }

        public static ErrorStatus Add(Entity entity, Transaction tr, BlockTableRecord space)
        {
            try
            {
                // AppendEntity needs the record open for write, hence the upgrade of a record
                // opened for read.
                if (space == null)
                    space = tr.GetObject(Blocks.ActiveSpace(), OpenMode.ForWrite) as BlockTableRecord;
                else if (!space.IsWriteEnabled)
                    space.UpgradeOpen();
                space.AppendEntity(entity);
                // This registers the entity with the transaction so that it is committed or
                // dropped along with it. It must come after AppendEntity, which puts the entity
                // into the database.
                tr.AddNewlyCreatedDBObject(entity, true);
                return ErrorStatus.OK;
            }
            catch (Exception e)
            {
                return e.ErrorStatus;
            }
        }

        public static ErrorStatus AddLine(Point3d start, Point3d end, Transaction tr, out Line line, BlockTableRecord space)
        {
            line = new Line(start, end);
            // This gives the new line the current defaults of the working drawing, such as layer
            // and color, before it is added.
            line.SetDatabaseDefaults();
            return Add(line, tr, space);
        }

        public static ErrorStatus AddPolyline(List<Point2d> points, Transaction tr, out Polyline polyline)
        {
            // A null space makes the final Add use the active space.
            return AddPolyline(points, tr, out polyline, null);
        }

        public static ErrorStatus AddPolyline(List<Point2d> points, Transaction tr, out Polyline polyline, BlockTableRecord space)
        {
            polyline = NewPolyline(points);
            return Add(polyline, tr, space);
        }

        public static ErrorStatus AddPolyline(Point3dCollection points, Transaction tr, out Polyline polyline, BlockTableRecord space)
        {
            var list = new List<Point2d>();
            // As2D keeps X and Y and drops Z, e.g. (1,2,5) becomes (1,2).
            foreach (Point3d p in points) list.Add(p.As2D());
            return AddPolyline(list, tr, out polyline, space);
        }

        /// <summary>A two-vertex polyline; Z of the points is dropped.</summary>
        public static ErrorStatus AddPolyline(Point3d start, Point3d end, Transaction tr, out Polyline polyline, BlockTableRecord space)
        {
            return AddPolyline(new List<Point2d> { start.As2D(), end.As2D() }, tr, out polyline, space);
        }

        public static ErrorStatus AddPolyline(Point2d start, Point2d end, Transaction tr, ref Polyline polyline, BlockTableRecord space)
        {
            // Whatever polyline holds on entry is overwritten with the new polyline.
            return AddPolyline(new List<Point2d> { start, end }, tr, out polyline, space);
        }

        private static Polyline NewPolyline(List<Point2d> points)
        {
            var polyline = new Polyline();
            polyline.SetDatabaseDefaults();
            // Point i becomes vertex i, so the order is kept. Bulge and both widths are zero,
            // giving straight segments. An empty list gives a polyline with no vertices.
            for (int i = 0; i < points.Count; i++)
                polyline.AddVertexAt(i, points[i], 0, 0, 0);
            return polyline;
        }
    }
}
