/*
 * Tags entities with the value "+" under a marker name, and tests or searches for that tag.
 * Subclasses swap the name through Tag() to tell top lines from bottom lines.
 */
using ZWLibrary.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Oznacza Polyliny jako określające parametry osi (granicy) skarpy
    /// </summary>
    public class DeSlopeMarker : Decorators.Decorator
    {
        protected static string _TAG = "RenneVio_SlopeMarker";

        internal bool IsMarked(ObjectId id, Transaction tr)
        {
            // A null id counts as unmarked without opening anything.
            if (id.IsNull) return false;
            Entity obj = tr.GetObject(id, OpenMode.ForRead) as Entity;
            return new Tagged(Tag(), tr).IsMarked(obj, "+");
        }
        protected virtual string Tag()
        {
            return _TAG;
        }
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            return new Tagged(Tag(), tr).Mark(entity, "+");
        }

        /// <summary>
        /// Returns the first tagged entity in the block definition as a Polyline, or null when none
        /// is tagged or the tagged one is not a polyline.
        /// </summary>
        public Polyline FindIn(BlockTableRecord def, Transaction tr)
        {
            foreach (ObjectId id in def)
            {
                if(IsMarked(id, tr)) return tr.GetObject(id, OpenMode.ForRead) as Polyline;                
            }
            return null;
        }
    }
}
