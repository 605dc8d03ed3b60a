/*
 * Marks the axis polyline of a double line with a tag and finds it again later. Decorate writes
 * the "+" tag through Tagged. IsMarked opens an id for reading and checks that tag. FindIn scans a
 * block definition with IsMarked and stops at the first marked item.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;
using ZWLibrary.Decorators;

namespace RenneVio.BDOT500 {
    /// <summary>
    /// Tags an entity with "+" under the key "RenneVio_AxisMarker" to mark it as the axis of a double
    /// line.
    /// </summary>
    class DeBDOT500AxisMarker : Decorator
    {
        /// <summary>
        /// Returns false for a null id and for an object that is not an Entity; only then does it
        /// compare the tag value.
        /// </summary>
        internal static bool IsMarked(ObjectId id, Transaction tr) {
            if (id.IsNull) { return false; }
            Entity ent = tr.GetObject(id, OpenMode.ForRead) as Entity;
            if (ent == null) { return false; }
			return new Tagged("RenneVio_AxisMarker", tr).IsMarked(ent, "+");
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
			return new Tagged("RenneVio_AxisMarker", tr).Mark(entity, "+");
        }

        internal static Polyline FindIn(BlockTableRecord def,Transaction tr)
        {
            foreach (var item in def) {
                // Stops at the first marked item even if it is not a Polyline; the as cast then
                // returns null.
                if (IsMarked(item, tr)) { return tr.GetObject(item, OpenMode.ForRead) as Polyline; }
            }
            return null;
        }
    }
}
