/*
 * Event argument classes that carry a transaction, an entity, a point, object ids or an error
 * status from the library's events to their handlers. ObjectIdsEventArgs can also turn its ids
 * into a selection set.
 */
using System;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZWLibrary
{
    /// <summary>An entity and the transaction it is open in (handlers may pass it on by ref).</summary>
    public class EntityEventArgs : EventArgs
    {
        public Entity entity;
        public Transaction tr;

        /// <summary>
        /// Only the value of tr is stored. If the caller later assigns its variable, this.tr does
        /// not change, and assigning this.tr does not reach the caller.
        /// </summary>
        public EntityEventArgs(Entity entity, ref Transaction tr)
        {
            this.entity = entity;
            this.tr = tr;
        }
    }

    public class TransactionEventArgs : EventArgs
    {
        public Transaction tr;

        public TransactionEventArgs(Transaction tr)
        {
            this.tr = tr;
        }
    }

    public class PointEventArgs : EventArgs
    {
        public PointEventArgs(Point3d point)
        {
            Point = point;
        }

        public Point3d Point { get; private set; }
    }

    public class ObjectIdEventArgs : EventArgs
    {
        public ObjectId id;

        public ObjectIdEventArgs(ObjectId id)
        {
            this.id = id;
        }
    }

    public class ObjectIdsEventArgs : EventArgs
    {
        public ObjectIdCollection ids;

        public ObjectIdsEventArgs(ObjectIdCollection ids)
        {
            this.ids = ids;
        }

        /// <summary>The ids as a selection set, e.g. to hand to Editor.SetImpliedSelection.</summary>
        public SelectionSet AsSelectionSet()
        {
            // SelectionSet.FromObjectIds takes an array, so the ids are copied into one in
            // collection order.
            var array = new ObjectId[ids.Count];
            for (int i = 0; i < ids.Count; i++) array[i] = ids[i];
            return SelectionSet.FromObjectIds(array);
        }
    }

    /// <summary>An error status reported by an event.</summary>
    public class ErrorArgs : EventArgs
    {
        public ErrorStatus status;

        public ErrorArgs(ErrorStatus status)
        {
            this.status = status;
        }

        public override string ToString()
        {
            // The enum name is printed, e.g. InvalidInput. A value the enum does not name, such as
            // a cast Status code, prints as its number.
            return status.ToString();
        }
    }
}
