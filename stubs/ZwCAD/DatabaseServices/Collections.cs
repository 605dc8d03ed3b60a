// Part of the ZWCAD stand-in (stubs/ZwCAD): id and object collections, shared enums, the working database.
using System;
using System.Collections;
using System.Collections.Generic;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public enum LineWeight
    {
        ByLineWeightDefault = -3, ByBlock = -2, ByLayer = -1,
        LineWeight000 = 0, LineWeight005 = 5, LineWeight009 = 9, LineWeight013 = 13, LineWeight015 = 15,
        LineWeight018 = 18, LineWeight020 = 20, LineWeight025 = 25, LineWeight030 = 30, LineWeight035 = 35,
        LineWeight040 = 40, LineWeight050 = 50, LineWeight053 = 53, LineWeight060 = 60, LineWeight070 = 70,
        LineWeight080 = 80, LineWeight090 = 90, LineWeight100 = 100, LineWeight106 = 106, LineWeight120 = 120,
        LineWeight140 = 140, LineWeight158 = 158, LineWeight200 = 200, LineWeight211 = 211,
    }

    /// <summary>Which operands IntersectWith may extend.</summary>
    public enum Intersect { OnBothOperands = 0, ExtendThis = 1, ExtendArgument = 2, ExtendBoth = 3 }

    public class ObjectIdCollection : RXObject, IEnumerable<ObjectId>
    {
        private readonly List<ObjectId> ids = new List<ObjectId>();

        public ObjectIdCollection() { }
        public ObjectIdCollection(ObjectId[] values) { ids.AddRange(values); }

        public int Count => ids.Count;
        public ObjectId this[int index] { get => ids[index]; set => ids[index] = value; }
        public int Add(ObjectId value) { ids.Add(value); return ids.Count - 1; }
        public void Clear() => ids.Clear();
        public bool Contains(ObjectId value) => ids.Contains(value);
        public void Remove(ObjectId value) => ids.Remove(value);
        public IEnumerator<ObjectId> GetEnumerator() => ids.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// This stub offers only Add, indexing and enumeration, whereas the library's
    /// DBObjectCollection also has Remove, Contains and IndexOf and can dispose of the objects it
    /// holds.
    /// </summary>
    public class DBObjectCollection : RXObject, IEnumerable
    {
        private readonly List<DBObject> items = new List<DBObject>();

        public int Count => items.Count;
        public DBObject this[int index] => items[index];
        public int Add(DBObject value) { items.Add(value); return items.Count - 1; }
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public sealed class HostApplicationServices : RXObject
    {
        private static Database working;

        /// <summary>The database commands work on: the active document's unless set otherwise.</summary>
        public static Database WorkingDatabase
        {
            get => working ?? ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument?.Database;
            set => working = value;
        }
    }
}
