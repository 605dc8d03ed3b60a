// Part of the ZWCAD stand-in (stubs/ZwCAD): dictionaries, Xrecords, result buffers and multiline styles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    /// <summary>DXF group codes (the ones the plug-ins and the stand-in use).</summary>
    public enum DxfCode
    {
        /// <summary>
        /// Only a few DXF group codes are named in this stub, unlike the real DxfCode enum, which
        /// defines many more, so any other code cast to DxfCode here is an unnamed value.
        /// </summary>
        Text = 1,
        XTextString = 300,
        ExtendedDataAsciiString = 1000,
        ExtendedDataRegAppName = 1001,
        ExtendedDataControlString = 1002,
        ExtendedDataLayerName = 1003,
        ExtendedDataBinaryChunk = 1004,
        ExtendedDataHandle = 1005,
        ExtendedDataXCoordinate = 1010,
        ExtendedDataReal = 1040,
        ExtendedDataInteger16 = 1070,
        ExtendedDataInteger32 = 1071,
    }

    public struct TypedValue : IEquatable<TypedValue>
    {
        public TypedValue(int typeCode, object value) { TypeCode = (short)typeCode; Value = value; }

        public short TypeCode { get; }
        public object Value { get; }

        public bool Equals(TypedValue other) => other.TypeCode == TypeCode && Equals(other.Value, Value);
        public override bool Equals(object obj) => obj is TypedValue t && Equals(t);
        public override int GetHashCode() => TypeCode ^ (Value?.GetHashCode() ?? 0);
        public static bool operator ==(TypedValue a, TypedValue b) => a.Equals(b);
        public static bool operator !=(TypedValue a, TypedValue b) => !a.Equals(b);
        public override string ToString() => "(" + TypeCode + "," + Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture) + ")";
    }

    public sealed class ResultBuffer : RXObject, IEnumerable
    {
        private readonly List<TypedValue> values = new List<TypedValue>();

        public ResultBuffer() { }
        public ResultBuffer(params TypedValue[] values) { this.values.AddRange(values); }

        public void Add(TypedValue value) => values.Add(value);
        public TypedValue[] AsArray() => values.ToArray();

        public ResultBufferEnumerator GetEnumerator() => new ResultBufferEnumerator(values.ToList());
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public override string ToString() => "(" + string.Join(",", values) + ")";
    }

    public sealed class ResultBufferEnumerator : IEnumerator
    {
        private readonly List<TypedValue> values;
        private int pos = -1;

        internal ResultBufferEnumerator(List<TypedValue> values) { this.values = values; }

        public TypedValue Current => values[pos];
        object IEnumerator.Current => Current;
        public bool MoveNext() => ++pos < values.Count;
        public void Reset() => pos = -1;
    }

    public struct DBDictionaryEntry
    {
        public DBDictionaryEntry(string key, ObjectId value) { Key = key; Value = value; }
        public string Key { get; }
        public ObjectId Value { get; }
    }

    /// <summary>Owned objects under case-insensitive keys, in the order they were set.</summary>
    public class DBDictionary : DBObject, IEnumerable<DBDictionaryEntry>
    {
        internal List<KeyValuePair<string, long>> entries = new List<KeyValuePair<string, long>>();

        private int IndexOf(string key) => entries.FindIndex(e => string.Equals(e.Key, key, StringComparison.OrdinalIgnoreCase));

        public int Count => entries.Count;

        public bool Contains(string searchKey) => IndexOf(searchKey) >= 0;

        public bool Contains(ObjectId id) => id.db == db && entries.Any(e => e.Value == id.handle);

        public ObjectId GetAt(string entryName)
        {
            int i = IndexOf(entryName);
            if (i < 0) throw new Runtime.Exception(ErrorStatus.KeyNotFound, entryName);
            return new ObjectId(db, entries[i].Value);
        }

        /// <summary>Adds newValue to the database under this dictionary; an entry of the same key is replaced (its object erased).</summary>
        public ObjectId SetAt(string searchKey, DBObject newValue)
        {
            if (db == null) throw new Runtime.Exception(ErrorStatus.NoDatabase);
            db.NoteWrite(this);
            ObjectId id = newValue.db == db ? newValue.ObjectId : db.AddObject(newValue, ObjectId);
            newValue.ownerId = ObjectId;
            int i = IndexOf(searchKey);
            if (i >= 0)
            {
                var old = db.Lookup(entries[i].Value);
                entries[i] = new KeyValuePair<string, long>(searchKey, id.handle);
                if (old != null && old != newValue) old.Erase();
            }
            else
                entries.Add(new KeyValuePair<string, long>(searchKey, id.handle));
            return id;
        }

        /// <summary>Takes the entry out; the object itself stays in the database.</summary>
        public ObjectId Remove(string key)
        {
            int i = IndexOf(key);
            if (i < 0) throw new Runtime.Exception(ErrorStatus.KeyNotFound, key);
            db?.NoteWrite(this);
            var id = new ObjectId(db, entries[i].Value);
            entries.RemoveAt(i);
            return id;
        }

        public void Remove(ObjectId id)
        {
            int i = entries.FindIndex(e => e.Value == id.handle);
            if (i < 0) throw new Runtime.Exception(ErrorStatus.KeyNotFound, id.ToString());
            db?.NoteWrite(this);
            entries.RemoveAt(i);
        }

        public ObjectId this[string key] => GetAt(key);

        public IEnumerator<DBDictionaryEntry> GetEnumerator() =>
            entries.Select(e => new DBDictionaryEntry(e.Key, new ObjectId(db, e.Value))).ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        protected internal override DBObject CloneData()
        {
            var c = (DBDictionary)base.CloneData();
            c.entries = new List<KeyValuePair<string, long>>(entries);
            return c;
        }

        public override object Clone()
        {
            var c = (DBDictionary)base.Clone();
            c.entries.Clear();
            return c;
        }
    }

    public class Xrecord : DBObject
    {
        private List<TypedValue> data = new List<TypedValue>();

        public ResultBuffer Data
        {
            get => data.Count == 0 ? null : new ResultBuffer(data.ToArray());
            set { db?.NoteWrite(this); data = value == null ? new List<TypedValue>() : value.AsArray().ToList(); }
        }

        protected internal override DBObject CloneData()
        {
            var c = (Xrecord)base.CloneData();
            c.data = new List<TypedValue>(data);
            return c;
        }
    }

    public class MlineStyle : DBObject
    {
        private string name = "";
        private bool startSquareCap, endSquareCap;

        private MlineStyleElementCollection elements = new MlineStyleElementCollection();

        public string Name { get => name; set { db?.NoteWrite(this); name = value; } }
        public bool StartSquareCap { get => startSquareCap; set { db?.NoteWrite(this); startSquareCap = value; } }
        public bool EndSquareCap { get => endSquareCap; set { db?.NoteWrite(this); endSquareCap = value; } }
        /// <summary>Getting the collection counts as a change (it is how elements are added).</summary>
        public MlineStyleElementCollection Elements { get { db?.NoteWrite(this); return elements; } }

        protected internal override DBObject CloneData()
        {
            var c = (MlineStyle)base.CloneData();
            c.elements = new MlineStyleElementCollection(elements);
            return c;
        }
    }

    public class MlineStyleElement : RXObject
    {
        public MlineStyleElement(double offset, Color color, ObjectId linetype) { Offset = offset; Color = color; LinetypeId = linetype; }

        public double Offset { get; }
        public Color Color { get; }
        public ObjectId LinetypeId { get; }
    }

    /// <summary>The lines of a multiline style, kept sorted by offset (largest first).</summary>
    public sealed class MlineStyleElementCollection : IEnumerable<MlineStyleElement>
    {
        private readonly List<MlineStyleElement> items;

        internal MlineStyleElementCollection(IEnumerable<MlineStyleElement> items = null)
        {
            this.items = items == null ? new List<MlineStyleElement>() : items.ToList();
        }

        public int Count => items.Count;
        public MlineStyleElement this[int index] => items[index];

        public int Add(MlineStyleElement element, bool isNewElement)
        {
            items.Add(element);
            items.Sort((a, b) => b.Offset.CompareTo(a.Offset));
            return items.IndexOf(element);
        }

        public IEnumerator<MlineStyleElement> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
