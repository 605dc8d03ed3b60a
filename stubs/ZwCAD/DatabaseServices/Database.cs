// Part of the ZWCAD stand-in (stubs/ZwCAD): the drawing database, kept in memory.
//
// Placeholder drawings (*.dwg read by ReadDwgFile) are PLAIN TEXT, one statement a line; blank lines
// and lines starting with '#' are skipped; an empty file is an empty drawing. Coordinates are
// `x,y[,z]` (invariant culture), angles in degrees, texts run to the end of the line:
//     BLOCK name [basex,basey]      starts a block definition (ends with END); outside: model space
//     END
//     LAYER name [colorIndex]       adds a layer
//     LINE x1,y1 x2,y2
//     CIRCLE cx,cy radius
//     ARC cx,cy radius startAngle endAngle
//     PLINE [CLOSED] x1,y1 x2,y2 ...
//     TEXT x,y height text
//     MTEXT x,y height text
//     ATTDEF x,y height tag prompt default   (prompt and default are single words; `-` = empty)
//     INSERT name x,y [rotation [scale]]
// A statement may end with `@layer` to put the entity on that layer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public enum FileOpenMode { OpenForReadAndReadShare = 1, OpenForReadAndWriteNoShare = 2, OpenForReadAndAllShare = 3, OpenTryForReadShare = 4 }

    public enum DuplicateRecordCloning { NotApplicable = 0, Ignore = 1, Replace = 2, XrefMangleName = 3, MangleName = 4 }

    public class ObjectEventArgs : EventArgs
    {
        public ObjectEventArgs(DBObject obj) { DBObject = obj; }
        public DBObject DBObject { get; }
    }

    public class ObjectErasedEventArgs : EventArgs
    {
        public ObjectErasedEventArgs(DBObject obj, bool erased) { DBObject = obj; Erased = erased; }
        public DBObject DBObject { get; }
        public bool Erased { get; }
    }

    public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);
    public delegate void ObjectErasedEventHandler(object sender, ObjectErasedEventArgs e);

    public sealed class Database : RXObject
    {
        private readonly Dictionary<long, DBObject> objects = new Dictionary<long, DBObject>();
        private long nextHandle = 1;
        private bool built;

        /// <summary>
        /// noDocument is ignored in this stub, whereas the real constructor uses it to decide
        /// whether the new database is tied to a document. With buildDefaultDrawing false, no
        /// tables exist until ReadDwgFile builds them.
        /// </summary>
        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            TransactionManager = new TransactionManager(this);
            if (buildDefaultDrawing) BuildDefaults();
        }

        public TransactionManager TransactionManager { get; }

        public ObjectId BlockTableId { get; private set; }
        public ObjectId LayerTableId { get; private set; }
        public ObjectId LinetypeTableId { get; private set; }
        public ObjectId TextStyleTableId { get; private set; }
        public ObjectId RegAppTableId { get; private set; }
        public ObjectId NamedObjectsDictionaryId { get; private set; }
        public ObjectId MLStyleDictionaryId => ((DBDictionary)Lookup(NamedObjectsDictionaryId.handle)).GetAt("ACAD_MLINESTYLE");
        public ObjectId ContinuousLinetype => LinetypeTableObject.GetIdOrNull("Continuous");
        public ObjectId ByLayerLinetype => LinetypeTableObject.GetIdOrNull("ByLayer");
        public ObjectId ByBlockLinetype => LinetypeTableObject.GetIdOrNull("ByBlock");
        /// <summary>
        /// In this stub this always gives layer "0" and there is no setter, while the real property
        /// reports, and lets callers change, the drawing's current layer. Textstyle below likewise
        /// always gives "Standard".
        /// </summary>
        public ObjectId Clayer => LayerTableObject.GetIdOrNull("0");
        public ObjectId Textstyle => ((SymbolTable)Lookup(TextStyleTableId.handle)).GetIdOrNull("Standard");
        /// <summary>The stand-in has no layouts: the current space is always model space.</summary>
        public ObjectId CurrentSpaceId => BlockTableObject.GetIdOrNull(BlockTableRecord.ModelSpace);

        internal BlockTable BlockTableObject => (BlockTable)Lookup(BlockTableId.handle);
        internal LayerTable LayerTableObject => (LayerTable)Lookup(LayerTableId.handle);
        internal LinetypeTable LinetypeTableObject => (LinetypeTable)Lookup(LinetypeTableId.handle);
        internal BlockTableRecord ModelSpaceObject => (BlockTableRecord)Lookup(CurrentSpaceId.handle);

        public event ObjectEventHandler ObjectAppended;
        public event ObjectErasedEventHandler ObjectErased;

        private void BuildDefaults()
        {
            if (built) return;
            built = true;
            BlockTableId = AddObject(new BlockTable(), ObjectId.Null);
            LayerTableId = AddObject(new LayerTable(), ObjectId.Null);
            LinetypeTableId = AddObject(new LinetypeTable(), ObjectId.Null);
            TextStyleTableId = AddObject(new TextStyleTable(), ObjectId.Null);
            RegAppTableId = AddObject(new RegAppTable(), ObjectId.Null);
            NamedObjectsDictionaryId = AddObject(new DBDictionary(), ObjectId.Null);
            BlockTableObject.Add(new BlockTableRecord { Name = BlockTableRecord.ModelSpace });
            BlockTableObject.Add(new BlockTableRecord { Name = BlockTableRecord.PaperSpace });
            foreach (var lt in new[] { "ByBlock", "ByLayer", "Continuous" })
                LinetypeTableObject.Add(new LinetypeTableRecord { Name = lt, AsciiDescription = lt == "Continuous" ? "Solid line" : "" });
            LayerTableObject.Add(new LayerTableRecord { Name = "0" });
            ((SymbolTable)Lookup(TextStyleTableId.handle)).Add(new TextStyleTableRecord { Name = "Standard" });
            ((SymbolTable)Lookup(RegAppTableId.handle)).Add(new RegAppTableRecord { Name = "ACAD" });
            var nod = (DBDictionary)Lookup(NamedObjectsDictionaryId.handle);
            var styles = new DBDictionary();
            nod.SetAt("ACAD_MLINESTYLE", styles);
            styles.SetAt("Standard", new MlineStyle { Name = "Standard" });
        }

        // ---- object store ---------------------------------------------------------------------------

        internal DBObject Lookup(long handle) => objects.TryGetValue(handle, out var o) ? o : null;

        internal IEnumerable<DBObject> AllObjects => objects.Values;

        /// <summary>Makes obj database-resident under a new handle, owned by owner; the top transaction
        /// (if any) takes it as a new object; raises ObjectAppended.</summary>
        internal ObjectId AddObject(DBObject obj, ObjectId owner)
        {
            if (obj.db != null) throw new Runtime.Exception(ErrorStatus.InvalidOwnerObject, "the object is already in a database");
            obj.db = this;
            obj.handle = nextHandle++;
            obj.ownerId = owner;
            objects[obj.handle] = obj;
            TransactionManager.TopTransaction?.NoteNew(obj);
            ObjectAppended?.Invoke(this, new ObjectEventArgs(obj));
            return obj.ObjectId;
        }

        internal void RemoveObject(DBObject obj)
        {
            objects.Remove(obj.handle);
            obj.erased = true;
        }

        internal void NoteWrite(DBObject obj) => TransactionManager.TopTransaction?.NoteWrite(obj);

        internal void OnObjectErased(DBObject obj, bool erased) => ObjectErased?.Invoke(this, new ObjectErasedEventArgs(obj, erased));

        public ObjectId GetObjectId(bool createIfNotFound, Handle objHandle, int identifier)
        {
            if (objects.ContainsKey(objHandle.Value) || createIfNotFound) return new ObjectId(this, objHandle.Value);
            throw new Runtime.Exception(ErrorStatus.UnknownHandle);
        }

        // ---- linetypes ------------------------------------------------------------------------------

        /// <summary>Loads a linetype (or every one, for "*") from a .lin file: `*NAME,description`
        /// followed by its pattern line `A,dash,...`.</summary>
        public void LoadLineTypeFile(string ltypeName, string filename)
        {
            if (!File.Exists(filename)) throw new Runtime.Exception(ErrorStatus.FileNotFound, filename);
            var table = LinetypeTableObject;
            bool found = false;
            string[] lines = File.ReadAllLines(filename);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (!line.StartsWith("*")) continue;
                int comma = line.IndexOf(',');
                string name = (comma < 0 ? line.Substring(1) : line.Substring(1, comma - 1)).Trim();
                if (ltypeName != "*" && !string.Equals(name, ltypeName, StringComparison.OrdinalIgnoreCase)) continue;
                found = true;
                string pattern = i + 1 < lines.Length ? lines[i + 1].Trim() : "";
                var rec = new LinetypeTableRecord
                {
                    Name = name,
                    AsciiDescription = comma < 0 ? "" : line.Substring(comma + 1).Trim(),
                    PatternDefinition = pattern,
                };
                if (table.Has(name))
                {
                    var old = (LinetypeTableRecord)Lookup(table[name].handle);
                    NoteWrite(old);
                    old.AsciiDescription = rec.AsciiDescription;
                    old.PatternDefinition = pattern;
                }
                else
                {
                    NoteWrite(table);
                    table.Add(rec);
                }
            }
            if (!found) throw new Runtime.Exception(ErrorStatus.UndefinedLineType, ltypeName);
        }

        // ---- external drawings ----------------------------------------------------------------------

        public void ReadDwgFile(string fileName, FileOpenMode mode, bool allowCPConversion, string password)
        {
            // mode, allowCPConversion and password are ignored here. The file is read as the
            // plain-text placeholder format described at the top of this file, not as a real DWG
            // drawing as the real method reads it.
            if (!File.Exists(fileName)) throw new Runtime.Exception(ErrorStatus.FileNotFound, fileName);
            BuildDefaults();
            new PlaceholderDrawingReader(this, fileName).Read();
        }

        /// <summary>Copies the given symbol table records (block definitions with their entities,
        /// layers ...) into the database that owns ownerId; Replace overwrites records of the same name.</summary>
        public void WblockCloneObjects(ObjectIdCollection identifiers, ObjectId id, IdMapping mapping, DuplicateRecordCloning cloning, bool deferTranslation)
        {
            // deferTranslation is ignored in this stub. Every cloning mode other than Replace
            // keeps an existing record of the same name, so MangleName and XrefMangleName do not
            // give the copy a new name as they do in the real API. Each pair added to mapping is
            // marked as cloned.
            Database dest = id.db;
            var table = dest.Lookup(id.handle) as SymbolTable;
            foreach (ObjectId srcId in identifiers)
            {
                var src = Lookup(srcId.handle);
                if (src is SymbolTableRecord rec)
                    mapping.Add(srcId, DeepCopier.CopyRecord(rec, dest, table, cloning == DuplicateRecordCloning.Replace, mapping));
                else if (src is Entity ent && dest.Lookup(id.handle) is BlockTableRecord space)
                    mapping.Add(srcId, DeepCopier.CopyEntity(ent, space, mapping));
            }
        }

        /// <summary>Defines (or redefines) block blockName from the model space of source.</summary>
        public ObjectId Insert(string blockName, Database source, bool preserveSourceDatabase)
        {
            // preserveSourceDatabase is ignored here; source is only read and is left as it was in
            // every case.
            var bt = BlockTableObject;
            var btr = bt.Has(blockName) ? (BlockTableRecord)Lookup(bt[blockName].handle) : null;
            if (btr == null)
            {
                NoteWrite(bt);
                bt.Add(btr = new BlockTableRecord { Name = blockName });
            }
            else
                DeepCopier.Clear(btr);
            var mapping = new IdMapping();
            foreach (ObjectId entId in source.ModelSpaceObject)
                DeepCopier.CopyEntity((Entity)source.Lookup(entId.handle), btr, mapping);
            return btr.ObjectId;
        }

        protected override void DeleteUnmanagedObject() => objects.Clear();
    }

    public class IdPair
    {
        public IdPair(ObjectId key, ObjectId value, bool isCloned) { Key = key; Value = value; IsCloned = isCloned; }
        public ObjectId Key { get; }
        public ObjectId Value { get; }
        public bool IsCloned { get; }
    }

    /// <summary>Source id -> copied id, filled by WblockCloneObjects.</summary>
    public sealed class IdMapping : RXObject, IEnumerable<IdPair>
    {
        private readonly Dictionary<ObjectId, IdPair> pairs = new Dictionary<ObjectId, IdPair>();

        internal void Add(ObjectId key, ObjectId value) => pairs[key] = new IdPair(key, value, true);
        public IdPair this[ObjectId key] => pairs[key];
        public IEnumerator<IdPair> GetEnumerator() => pairs.Values.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Deep copies between (or within) databases: entities with their XData, extension
    /// dictionaries and attributes; block references bring their block definition along.</summary>
    internal static class DeepCopier
    {
        /// <summary>Appends a copy of src to owner (moved by transform, when given) with its XData,
        /// extension dictionary and attributes.</summary>
        internal static ObjectId CopyEntity(Entity src, BlockTableRecord owner, IdMapping mapping, Matrix3d? transform = null)
        {
            var copy = (Entity)src.Clone();
            if (copy is BlockReference br && src.db != owner.db)
                br.BlockTableRecord = CopyRecord((SymbolTableRecord)src.db.Lookup(br.BlockTableRecord.handle), owner.db,
                    owner.db.BlockTableObject, false, mapping);
            if (src.db != owner.db) CopyLayer(src, owner.db, mapping);
            if (transform.HasValue) copy.TransformBy(transform.Value);
            ObjectId id = owner.AppendEntity(copy);
            CopyOwned(src, copy, transform);
            return id;
        }

        /// <summary>Copies the extension dictionary and (for block references) the attributes of src onto copy.</summary>
        private static void CopyOwned(DBObject src, DBObject copy, Matrix3d? transform)
        {
            if (!src.ExtensionDictionary.IsNull && src.db.Lookup(src.ExtensionDictionary.handle) is DBDictionary dict && !dict.erased)
            {
                copy.CreateExtensionDictionary();
                CopyDictionary(dict, (DBDictionary)copy.db.Lookup(copy.ExtensionDictionary.handle));
            }
            if (src is BlockReference sbr && copy is BlockReference cbr)
                foreach (var att in sbr.Attributes)
                {
                    var attCopy = (AttributeReference)att.Clone();
                    if (transform.HasValue) attCopy.TransformBy(transform.Value);
                    cbr.AttributeCollection.AppendAttribute(attCopy);
                    CopyOwned(att, attCopy, null);
                }
        }

        private static void CopyDictionary(DBDictionary src, DBDictionary dest)
        {
            foreach (var entry in src)
            {
                var obj = src.db.Lookup(entry.Value.handle);
                if (obj == null || obj.erased) continue;
                var copy = (DBObject)obj.Clone();
                dest.SetAt(entry.Key, copy);
                if (obj is DBDictionary sub) CopyDictionary(sub, (DBDictionary)copy);
                else CopyOwned(obj, copy, null);
            }
        }

        private static void CopyLayer(Entity src, Database dest, IdMapping mapping)
        {
            var layers = dest.LayerTableObject;
            if (layers.Has(src.Layer)) return;
            var srcLayer = src.db.LayerTableObject.GetIdOrNull(src.Layer);
            if (!srcLayer.IsNull) CopyRecord((SymbolTableRecord)src.db.Lookup(srcLayer.handle), dest, layers, false, mapping);
        }

        /// <summary>Copies a symbol table record into table of dest; an existing record of the same
        /// name is kept (replace = false) or gets the source's contents (replace = true).</summary>
        internal static ObjectId CopyRecord(SymbolTableRecord src, Database dest, SymbolTable table, bool replace, IdMapping mapping)
        {
            if (table.Has(src.Name))
            {
                var existing = (SymbolTableRecord)dest.Lookup(table[src.Name].handle);
                if (!replace) return existing.ObjectId;
                if (existing is BlockTableRecord eb && src is BlockTableRecord sb)
                {
                    Clear(eb);
                    CopyEntities(sb, eb, mapping);
                }
                return existing.ObjectId;
            }
            var copy = (SymbolTableRecord)src.Clone();
            if (copy is BlockTableRecord cb) cb.entities.Clear();
            dest.NoteWrite(table);
            ObjectId id = table.Add(copy);
            if (src is BlockTableRecord s && copy is BlockTableRecord c) CopyEntities(s, c, mapping);
            return id;
        }

        private static void CopyEntities(BlockTableRecord src, BlockTableRecord dest, IdMapping mapping)
        {
            foreach (ObjectId id in src)
                CopyEntity((Entity)src.db.Lookup(id.handle), dest, mapping);
        }

        internal static void Clear(BlockTableRecord btr)
        {
            foreach (ObjectId id in btr) btr.db.Lookup(id.handle).Erase();
        }
    }

    /// <summary>Reads a placeholder drawing (format: see the top of this file).</summary>
    internal sealed class PlaceholderDrawingReader
    {
        private readonly Database db;
        private readonly string fileName;
        private int lineNo;

        internal PlaceholderDrawingReader(Database db, string fileName) { this.db = db; this.fileName = fileName; }

        internal void Read()
        {
            BlockTableRecord space = db.ModelSpaceObject;
            foreach (string raw in File.ReadAllLines(fileName))
            {
                lineNo++;
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string layer = null;
                int at = line.LastIndexOf(" @", StringComparison.Ordinal);
                if (at > 0) { layer = line.Substring(at + 2).Trim(); line = line.Substring(0, at).TrimEnd(); }
                string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                string rest(int n) => string.Join(" ", w.Skip(n));
                Entity ent = null;
                switch (w[0].ToUpperInvariant())
                {
                    case "BLOCK":
                        space = new BlockTableRecord { Name = w[1], Origin = w.Length > 2 ? P(w[2]) : Point3d.Origin };
                        db.BlockTableObject.Add(space);
                        continue;
                    case "END":
                        space = db.ModelSpaceObject;
                        continue;
                    case "LAYER":
                        var ltr = new LayerTableRecord { Name = w[1] };
                        if (w.Length > 2) ltr.Color = Colors.Color.FromColorIndex(Colors.ColorMethod.ByAci, short.Parse(w[2], CultureInfo.InvariantCulture));
                        if (!db.LayerTableObject.Has(w[1])) db.LayerTableObject.Add(ltr);
                        continue;
                    case "LINE": ent = new Line(P(w[1]), P(w[2])); break;
                    case "CIRCLE": ent = new Circle(P(w[1]), Vector3d.ZAxis, D(w[2])); break;
                    case "ARC": ent = new Arc(P(w[1]), D(w[2]), D(w[3]) * Math.PI / 180, D(w[4]) * Math.PI / 180); break;
                    case "PLINE":
                        var pl = new Polyline();
                        int first = 1;
                        if (w.Length > 1 && w[1].Equals("CLOSED", StringComparison.OrdinalIgnoreCase)) { pl.Closed = true; first = 2; }
                        for (int i = first; i < w.Length; i++) pl.AddVertexAt(i - first, P(w[i]).As2D(), 0, 0, 0);
                        ent = pl;
                        break;
                    case "TEXT": ent = new DBText { Position = P(w[1]), Height = D(w[2]), TextString = rest(3) }; break;
                    case "MTEXT": ent = new MText { Location = P(w[1]), TextHeight = D(w[2]), Contents = rest(3) }; break;
                    case "ATTDEF":
                        ent = new AttributeDefinition
                        {
                            Position = P(w[1]), Height = D(w[2]), Tag = w[3],
                            Prompt = w.Length > 4 && w[4] != "-" ? w[4] : "",
                            TextString = w.Length > 5 && w[5] != "-" ? w[5] : "",
                        };
                        break;
                    case "INSERT":
                        ent = new BlockReference(P(w[2]), db.BlockTableObject[w[1]])
                        {
                            Rotation = w.Length > 3 ? D(w[3]) * Math.PI / 180 : 0,
                            ScaleFactors = new Scale3d(w.Length > 4 ? D(w[4]) : 1),
                        };
                        break;
                    default:
                        throw new Runtime.Exception(ErrorStatus.BadDxfSequence, fileName + ":" + lineNo + ": unknown statement " + w[0]);
                }
                if (layer != null) ent.Layer = layer;
                space.AppendEntity(ent);
            }
        }

        private Point3d P(string s)
        {
            var c = s.Split(',').Select(D).ToArray();
            return new Point3d(c[0], c[1], c.Length > 2 ? c[2] : 0);
        }

        private double D(string s)
        {
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return d;
            throw new Runtime.Exception(ErrorStatus.BadDxfSequence, fileName + ":" + lineNo + ": not a number: " + s);
        }
    }
}
