// Part of the ZWCAD stand-in (stubs/ZwCAD): object ids, handles and open modes.
using System;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public enum OpenMode { ForRead = 0, ForWrite = 1, ForNotify = 2 }

    /// <summary>A database-unique, persistent object number (shown in hexadecimal).</summary>
    public struct Handle : IEquatable<Handle>
    {
        public Handle(long value) { Value = value; }

        public long Value { get; }

        public bool Equals(Handle other) => other.Value == Value;
        public override bool Equals(object obj) => obj is Handle h && h.Value == Value;
        public override int GetHashCode() => Value.GetHashCode();
        public static bool operator ==(Handle a, Handle b) => a.Value == b.Value;
        public static bool operator !=(Handle a, Handle b) => a.Value != b.Value;
        public override string ToString() => Value.ToString("X");
    }

    /// <summary>Refers to an object of a database by its handle; ObjectId.Null refers to nothing.</summary>
    public struct ObjectId : IEquatable<ObjectId>, IComparable<ObjectId>
    {
        internal readonly Database db;
        internal readonly long handle;

        internal ObjectId(Database db, long handle) { this.db = db; this.handle = handle; }

        public static ObjectId Null => default(ObjectId);

        public bool IsNull => db == null;
        public bool IsValid => db != null && db.Lookup(handle) != null;
        public bool IsErased => Resolve()?.IsErased ?? false;
        public Handle Handle => new Handle(handle);
        public Database Database => db;
        public RXClass ObjectClass => Resolve() is DBObject o ? RXObject.GetClass(o.GetType()) : null;

        /// <summary>Opens the object through the top transaction (directly when there is none).</summary>
        public DBObject GetObject(OpenMode mode) => GetObject(mode, false);

        public DBObject GetObject(OpenMode mode, bool openErased)
        {
            if (db == null) throw new Runtime.Exception(ErrorStatus.NullObjectId);
            return db.TransactionManager.GetObject(this, mode, openErased);
        }

        internal DBObject Resolve() => db?.Lookup(handle);

        public bool Equals(ObjectId other) => other.db == db && other.handle == handle;
        public override bool Equals(object obj) => obj is ObjectId o && Equals(o);
        public override int GetHashCode() => handle.GetHashCode();
        public int CompareTo(ObjectId other) => handle.CompareTo(other.handle);
        public static bool operator ==(ObjectId a, ObjectId b) => a.Equals(b);
        public static bool operator !=(ObjectId a, ObjectId b) => !a.Equals(b);
        public override string ToString() => "(" + handle + ")";
    }
}
