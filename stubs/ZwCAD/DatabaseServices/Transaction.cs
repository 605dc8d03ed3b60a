// Part of the ZWCAD stand-in (stubs/ZwCAD): transactions with real rollback.
// An object opened ForWrite (or upgraded, or changed through the stand-in's own setters) is saved
// with CloneData() the first time in each transaction; Abort (or Dispose without Commit) puts the
// saved states back into the same instances and takes the objects added meanwhile out of the
// database. Commit of a nested transaction hands its saved states and new objects to the outer one.
using System;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    /// <summary>
    /// Transactions sit on the manager's stack, and each keeps first-write snapshots, the objects
    /// it added and the objects it opened for write; after an abort or a read open, an object's
    /// write flag comes from whether any transaction still on the stack holds it for write, and
    /// commit of the outermost transaction clears that flag on its objects.
    /// </summary>
    public class Transaction : RXObject
    {
        private readonly TransactionManager manager;
        private readonly Dictionary<DBObject, DBObject> saved = new Dictionary<DBObject, DBObject>();
        private readonly HashSet<DBObject> added = new HashSet<DBObject>();
        private readonly HashSet<DBObject> openForWrite = new HashSet<DBObject>();
        private bool ended;

        internal Transaction(TransactionManager manager) { this.manager = manager; }

        public TransactionManager TransactionManager => manager;

        public DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false);

        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased) => GetObject(id, mode, openErased, false);

        /// <summary>
        /// This stub ignores forceOpenOnLockedLayer and checks no layer lock, so opening for write
        /// never fails because of a locked layer, unlike ZWCAD, which throws unless that flag is
        /// true.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
        {
            if (id.IsNull) throw new Runtime.Exception(ErrorStatus.NullObjectId);
            DBObject obj = id.Resolve();
            if (obj == null) throw new Runtime.Exception(ErrorStatus.UnknownObject, "object " + id + " is not in the database");
            if (obj.erased && !openErased) throw new Runtime.Exception(ErrorStatus.WasErased);
            if (mode == OpenMode.ForWrite)
            {
                NoteWrite(obj);
                openForWrite.Add(obj);
                obj.writeEnabled = true;
            }
            else
                obj.writeEnabled = manager.IsOpenForWrite(obj);
            return obj;
        }

        /// <summary>The object must already be in the database (appended or added to its owner).</summary>
        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            if (obj.db == null) throw new Runtime.Exception(ErrorStatus.NotInDatabase);
            if (!add || manager.IsTracked(obj)) return;
            added.Add(obj);
            openForWrite.Add(obj);
        }

        internal void NoteWrite(DBObject obj)
        {
            if (!saved.ContainsKey(obj)) saved[obj] = obj.CloneData();
        }

        internal void NoteNew(DBObject obj)
        {
            added.Add(obj);
            openForWrite.Add(obj);
        }

        internal bool Holds(DBObject obj) => added.Contains(obj);
        internal bool HoldsForWrite(DBObject obj) => openForWrite.Contains(obj);

        public void Commit()
        {
            if (ended) throw new Runtime.Exception(ErrorStatus.NoActiveTransactions);
            ended = true;
            Transaction outer = manager.Pop(this);
            if (outer != null)
            {
                foreach (var kv in saved)
                    if (!outer.saved.ContainsKey(kv.Key)) outer.saved[kv.Key] = kv.Value;
                outer.added.UnionWith(added);
                outer.openForWrite.UnionWith(openForWrite);
            }
            else
                foreach (var o in openForWrite) o.writeEnabled = false;
        }

        public void Abort()
        {
            if (ended) return;
            ended = true;
            manager.Pop(this);
            foreach (var kv in saved) kv.Key.RestoreFrom(kv.Value);
            foreach (var o in added) o.db?.RemoveObject(o);
            foreach (var o in openForWrite) o.writeEnabled = manager.IsOpenForWrite(o);
        }

        protected override void DeleteUnmanagedObject() => Abort();
    }

    public class TransactionManager : RXObject
    {
        private readonly Database db;
        private readonly List<Transaction> stack = new List<Transaction>();

        internal TransactionManager(Database db) { this.db = db; }

        public Transaction StartTransaction()
        {
            var tr = new Transaction(this);
            stack.Add(tr);
            return tr;
        }

        public Transaction TopTransaction => stack.Count == 0 ? null : stack[stack.Count - 1];

        public int NumberOfActiveTransactions => stack.Count;

        public DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false);

        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
        {
            var top = TopTransaction ?? throw new Runtime.Exception(ErrorStatus.NoActiveTransactions);
            return top.GetObject(id, mode, openErased);
        }

        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            var top = TopTransaction ?? throw new Runtime.Exception(ErrorStatus.NoActiveTransactions);
            top.AddNewlyCreatedDBObject(obj, add);
        }

        /// <summary>Ends tr; returns the transaction that is now on top.</summary>
        internal Transaction Pop(Transaction tr)
        {
            stack.Remove(tr);
            return TopTransaction;
        }

        internal bool IsTracked(DBObject obj) => stack.Any(t => t.Holds(obj));
        internal bool IsOpenForWrite(DBObject obj) => stack.Any(t => t.HoldsForWrite(obj));
    }
}
