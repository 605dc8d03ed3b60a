// Part of the ZWCAD stand-in (stubs/ZwCAD): the base of every graphical object.
//
// CONTRACT between DBObject/Entity and the entity classes (curves in DatabaseServices/Curves, texts,
// block references ...):
// - Identity and ownership live in DBObject: ObjectId/Id, Handle, OwnerId (BlockId for entities),
//   Database, IsErased, Erase(), XData, ExtensionDictionary/CreateExtensionDictionary(),
//   UpgradeOpen()/DowngradeOpen(), IsWriteEnabled, Dispose() (only marks the wrapper disposed).
// - Rollback: an object opened ForWrite (or upgraded) in a transaction is saved with CloneData() the
//   first time; abort/dispose-without-commit puts the saved state back into the same instance (every
//   field, by reflection) and drops the objects that were added to the database in that transaction.
//   So a class whose fields hold mutable reference data (lists, arrays, collections) MUST override
//   `protected internal override DBObject CloneData()` and copy them:
//       var c = (MyEntity)base.CloneData(); c.vertices = new List<...>(vertices); return c;
//   Clone() (a copy outside any database, used by COPY, GetTransformedCopy and the plug-ins) is built
//   on CloneData() too. Immutable values (structs, strings, Color) need nothing.
// - Geometry: override `TransformBy(Matrix3d)` (default throws NotApplicable), `GeometricExtents`
//   (default throws InvalidExtents), `GetTransformedCopy` only if Clone()+TransformBy is not right,
//   `Explode(DBObjectCollection)` where the plug-ins explode, and
//   `IntersectWith(Entity, Intersect, Point3dCollection, IntPtr, IntPtr)` (Curve overrides it).
// - DUMP: `protected internal virtual string DumpGeometry()` returns one line of geometry, e.g.
//   "from (0,0,0) to (10,0,0)" (default empty); the host prints it after handle/type/layer/linetype/colour.
// - Picking: the host picks an entity by a point through Curve.GetClosestPointTo for curves, through
//   GeometricExtents for the others.
using System;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public abstract class Entity : DBObject
    {
        private string layer = "0";
        private string linetype = "ByLayer";
        private Color color = Color.FromColorIndex(ColorMethod.ByLayer, 256);
        private LineWeight lineWeight = LineWeight.ByLayer;
        private double linetypeScale = 1.0;
        private bool visible = true;

        public ObjectId BlockId => OwnerId;

        public string Layer
        {
            get => layer;
            set { db?.NoteWrite(this); layer = value; }
        }

        public ObjectId LayerId
        {
            get => db == null ? ObjectId.Null : db.LayerTableObject.GetIdOrNull(layer);
            set => Layer = ((SymbolTableRecord)value.Resolve()).Name;
        }

        public string Linetype
        {
            get => linetype;
            set { db?.NoteWrite(this); linetype = value; }
        }

        public ObjectId LinetypeId
        {
            get => db == null ? ObjectId.Null : db.LinetypeTableObject.GetIdOrNull(linetype);
            set => Linetype = ((SymbolTableRecord)value.Resolve()).Name;
        }

        public Color Color
        {
            get => color;
            set { db?.NoteWrite(this); color = value; }
        }

        public int ColorIndex
        {
            get => color.ColorIndex;
            set => Color = Color.FromColorIndex(ColorMethod.ByAci, (short)value);
        }

        public LineWeight LineWeight
        {
            get => lineWeight;
            set { db?.NoteWrite(this); lineWeight = value; }
        }

        public double LinetypeScale
        {
            get => linetypeScale;
            set { db?.NoteWrite(this); linetypeScale = value; }
        }

        public bool Visible
        {
            get => visible;
            set { db?.NoteWrite(this); visible = value; }
        }

        /// <summary>Layer 0, colour, linetype and lineweight by layer, linetype scale 1.</summary>
        public void SetDatabaseDefaults()
        {
            Layer = "0";
            Color = Color.FromColorIndex(ColorMethod.ByLayer, 256);
            Linetype = "ByLayer";
            LineWeight = LineWeight.ByLayer;
            LinetypeScale = 1.0;
        }

        public virtual void TransformBy(Matrix3d transform) => throw new Runtime.Exception(ErrorStatus.NotApplicable, GetType().Name + ".TransformBy");

        public virtual Entity GetTransformedCopy(Matrix3d transform)
        {
            var copy = (Entity)Clone();
            copy.TransformBy(transform);
            return copy;
        }

        public virtual Extents3d GeometricExtents => throw new Runtime.Exception(ErrorStatus.InvalidExtents);

        /// <summary>The extents, or null when the entity has none.</summary>
        public Extents3d? Bounds
        {
            get
            {
                try { return GeometricExtents; }
                catch (Runtime.Exception) { return null; }
            }
        }

        public virtual void Explode(DBObjectCollection entitySet) => throw new Runtime.Exception(ErrorStatus.NotApplicable, GetType().Name + ".Explode");

        public virtual void IntersectWith(Entity entityPointer, Intersect intersectType, Point3dCollection points, IntPtr thisGraphicSystemMarker, IntPtr otherGraphicSystemMarker)
            => throw new Runtime.Exception(ErrorStatus.NotApplicable, GetType().Name + ".IntersectWith");

        /// <summary>One line describing the geometry, for the host's DUMP command.</summary>
        protected internal virtual string DumpGeometry() => "";
    }
}
