// Part of the ZWCAD stand-in (stubs/ZwCAD): symbol tables (blocks, layers, linetypes, text styles,
// registered applications) and their records.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    /// <summary>Named records, looked up case-insensitively; erased records are skipped.</summary>
    public abstract class SymbolTable : DBObject, IEnumerable
    {
        internal List<long> records = new List<long>();
        private Dictionary<string, long> index = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);

        public bool Has(string key) => !GetIdOrNull(key).IsNull;

        public bool Has(ObjectId id) => id.db == db && records.Contains(id.handle) && !(id.Resolve()?.erased ?? true);

        public ObjectId this[string key]
        {
            get
            {
                var id = GetIdOrNull(key);
                if (id.IsNull) throw new Runtime.Exception(ErrorStatus.KeyNotFound, key);
                return id;
            }
        }

        internal ObjectId GetIdOrNull(string key)
        {
            if (key == null || db == null) return ObjectId.Null;
            if (!(index.TryGetValue(key, out long h) && IsLive(h, key)))
            {
                index = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
                foreach (long r in records)
                    if (db.Lookup(r) is SymbolTableRecord rec && !rec.erased && rec.Name != null) index[rec.Name] = r;
                if (!index.TryGetValue(key, out h)) return ObjectId.Null;
            }
            return new ObjectId(db, h);
        }

        private bool IsLive(long h, string key) =>
            db.Lookup(h) is SymbolTableRecord rec && !rec.erased && string.Equals(rec.Name, key, StringComparison.OrdinalIgnoreCase);

        public ObjectId Add(SymbolTableRecord value)
        {
            if (db == null) throw new Runtime.Exception(ErrorStatus.NoDatabase);
            db.NoteWrite(this);
            if (value is BlockTableRecord && value.Name == "*U")
            {
                int n = records.Count;
                while (Has("*U" + n)) n++;
                value.Name = "*U" + n;
            }
            if (Has(value.Name)) throw new Runtime.Exception(ErrorStatus.DuplicateRecordName, value.Name);
            ObjectId id = db.AddObject(value, ObjectId);
            records.Add(id.handle);
            return id;
        }

        public IEnumerator GetEnumerator()
        {
            foreach (long r in records.ToList())
                if (db.Lookup(r) is DBObject o && !o.erased) yield return new ObjectId(db, r);
        }

        protected internal override DBObject CloneData()
        {
            var c = (SymbolTable)base.CloneData();
            c.records = new List<long>(records);
            return c;
        }

        public override object Clone()
        {
            var c = (SymbolTable)base.Clone();
            c.records.Clear();
            return c;
        }
    }

    public abstract class SymbolTableRecord : DBObject
    {
        private string name;

        public string Name
        {
            get => name;
            set { db?.NoteWrite(this); name = value; }
        }
    }

    public sealed class BlockTable : SymbolTable { }
    public sealed class LayerTable : SymbolTable { }
    public sealed class LinetypeTable : SymbolTable { }
    public sealed class TextStyleTable : SymbolTable { }
    public sealed class RegAppTable : SymbolTable { }

    public sealed class RegAppTableRecord : SymbolTableRecord { }

    public sealed class LayerTableRecord : SymbolTableRecord
    {
        private Color color = Color.FromColorIndex(ColorMethod.ByAci, 7);
        private bool isLocked;

        public Color Color { get => color; set { db?.NoteWrite(this); color = value; } }
        public bool IsLocked { get => isLocked; set { db?.NoteWrite(this); isLocked = value; } }
    }

    public sealed class LinetypeTableRecord : SymbolTableRecord
    {
        public string AsciiDescription { get; set; } = "";
        /// <summary>The pattern line of the .lin file ("A,dash,gap,..."), empty for continuous.</summary>
        internal string PatternDefinition { get; set; } = "";
    }

    public sealed class TextStyleTableRecord : SymbolTableRecord
    {
        private double textSize;

        public double TextSize { get => textSize; set { db?.NoteWrite(this); textSize = value; } }
    }

    /// <summary>A block definition: an ordered list of owned entities.</summary>
    public sealed class BlockTableRecord : SymbolTableRecord, IEnumerable
    {
        public const string ModelSpace = "*Model_Space";
        public const string PaperSpace = "*Paper_Space";

        internal List<long> entities = new List<long>();
        private Point3d origin = Point3d.Origin;

        public Point3d Origin { get => origin; set { db?.NoteWrite(this); origin = value; } }

        /// <summary>The stand-in has no dynamic blocks.</summary>
        public bool IsDynamicBlock => false;

        public ObjectId AppendEntity(Entity entity)
        {
            if (db == null) throw new Runtime.Exception(ErrorStatus.NoDatabase);
            db.NoteWrite(this);
            ObjectId id = db.AddObject(entity, ObjectId);
            entities.Add(id.handle);
            return id;
        }

        /// <summary>The entities (not erased), in the order they were appended.</summary>
        internal IEnumerable<Entity> Entities
        {
            get
            {
                foreach (long h in entities.ToList())
                    if (db.Lookup(h) is Entity e && !e.erased) yield return e;
            }
        }

        public BlockTableRecordEnumerator GetEnumerator() => new BlockTableRecordEnumerator(Entities.Select(e => e.ObjectId).ToList());

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        protected internal override DBObject CloneData()
        {
            var c = (BlockTableRecord)base.CloneData();
            c.entities = new List<long>(entities);
            return c;
        }

        public override object Clone()
        {
            var c = (BlockTableRecord)base.Clone();
            c.entities.Clear();
            return c;
        }
    }

    public sealed class BlockTableRecordEnumerator : IEnumerator
    {
        private readonly List<ObjectId> ids;
        private int pos = -1;

        internal BlockTableRecordEnumerator(List<ObjectId> ids) { this.ids = ids; }

        public ObjectId Current => ids[pos];
        object IEnumerator.Current => Current;
        public bool MoveNext() => ++pos < ids.Count;
        public void Reset() => pos = -1;
    }
}
