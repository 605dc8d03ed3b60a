// Part of the ZWCAD stand-in (stubs/ZwCAD): the base of every object kept in a drawing database.
// See the contract at the top of Entity.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ZwSoft.ZwCAD.GraphicsInterface;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public abstract class DBObject : Drawable
    {
        internal Database db;
        internal long handle;
        internal ObjectId ownerId;
        internal bool erased;
        internal bool writeEnabled = true;          // a new object is open for write until it is added
        internal List<TypedValue> xdata;             // groups of XData, each starting with a 1001 (application name)
        internal ObjectId extensionDictionary;

        public ObjectId ObjectId => db == null ? ObjectId.Null : new ObjectId(db, handle);
        public ObjectId Id => ObjectId;
        public Handle Handle => new Handle(handle);
        public ObjectId OwnerId => ownerId;
        public Database Database => db;
        public bool IsErased => erased;
        public bool IsWriteEnabled => writeEnabled;

        public void Erase() => Erase(true);

        public void Erase(bool erasing)
        {
            if (erased == erasing) return;
            db?.NoteWrite(this);
            erased = erasing;
            db?.OnObjectErased(this, erasing);
        }

        public void UpgradeOpen()
        {
            writeEnabled = true;
            db?.NoteWrite(this);
        }

        public void DowngradeOpen() => writeEnabled = false;

        // ---- XData ----------------------------------------------------------------------------------

        /// <summary>Get: all XData of the object (null when none). Set: replaces the data of every
        /// application named in the buffer; an application group holding only its name is removed.</summary>
        public ResultBuffer XData
        {
            get => xdata == null || xdata.Count == 0 ? null : new ResultBuffer(xdata.ToArray());
            set
            {
                db?.NoteWrite(this);
                if (value == null) return;
                var list = xdata ?? new List<TypedValue>();
                foreach (var group in XDataGroups(value.AsArray().ToList()))
                {
                    string app = group[0].Value as string;
                    RemoveXDataGroup(list, app);
                    if (group.Count > 1) list.AddRange(group);
                }
                xdata = list;
            }
        }

        public ResultBuffer GetXDataForApplication(string applicationName)
        {
            if (xdata == null) return null;
            var group = XDataGroups(xdata).FirstOrDefault(g => string.Equals(g[0].Value as string, applicationName, StringComparison.OrdinalIgnoreCase));
            return group == null ? null : new ResultBuffer(group.ToArray());
        }

        private static List<List<TypedValue>> XDataGroups(List<TypedValue> values)
        {
            var groups = new List<List<TypedValue>>();
            foreach (var tv in values)
            {
                if (tv.TypeCode == (short)DxfCode.ExtendedDataRegAppName || groups.Count == 0)
                    groups.Add(new List<TypedValue>());
                groups[groups.Count - 1].Add(tv);
            }
            return groups;
        }

        private static void RemoveXDataGroup(List<TypedValue> list, string app)
        {
            int start = list.FindIndex(tv => tv.TypeCode == (short)DxfCode.ExtendedDataRegAppName
                                          && string.Equals(tv.Value as string, app, StringComparison.OrdinalIgnoreCase));
            if (start < 0) return;
            int end = start + 1;
            while (end < list.Count && list[end].TypeCode != (short)DxfCode.ExtendedDataRegAppName) end++;
            list.RemoveRange(start, end - start);
        }

        // ---- extension dictionary -------------------------------------------------------------------

        public ObjectId ExtensionDictionary => extensionDictionary;

        public void CreateExtensionDictionary()
        {
            if (!extensionDictionary.IsNull) return;
            if (db == null) throw new Runtime.Exception(ErrorStatus.NoDatabase);
            db.NoteWrite(this);
            extensionDictionary = db.AddObject(new DBDictionary(), ObjectId);
        }

        // ---- copies ---------------------------------------------------------------------------------

        /// <summary>A copy that belongs to no database (no id, no owner, no extension dictionary).</summary>
        public virtual object Clone()
        {
            DBObject c = CloneData();
            c.db = null; c.handle = 0; c.ownerId = ObjectId.Null; c.erased = false; c.writeEnabled = true;
            c.extensionDictionary = ObjectId.Null;
            return c;
        }

        /// <summary>A deep copy of the object's state, id included; used for transaction rollback
        /// (RestoreFrom) and by Clone. Classes holding mutable lists override it and copy them.</summary>
        protected internal virtual DBObject CloneData()
        {
            var c = (DBObject)MemberwiseClone();
            if (xdata != null) c.xdata = new List<TypedValue>(xdata);
            return c;
        }

        /// <summary>Puts back the state saved by CloneData (every field, of every class level).</summary>
        internal void RestoreFrom(DBObject saved)
        {
            for (Type t = GetType(); t != typeof(DisposableWrapper) && t != null; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(this, f.GetValue(saved));
        }
    }
}
