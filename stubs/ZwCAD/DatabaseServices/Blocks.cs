// Part of the ZWCAD stand-in (stubs/ZwCAD): block references with their attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public class BlockReference : Entity
    {
        private Point3d position;
        private ObjectId blockTableRecord;
        private double rotation;
        private Scale3d scaleFactors = new Scale3d(1);
        internal List<long> attributes = new List<long>();

        public BlockReference(Point3d position, ObjectId blockTableRecord)
        {
            this.position = position;
            this.blockTableRecord = blockTableRecord;
        }

        public Point3d Position { get => position; set { db?.NoteWrite(this); position = value; } }
        public double Rotation { get => rotation; set { db?.NoteWrite(this); rotation = value; } }
        public Scale3d ScaleFactors { get => scaleFactors; set { db?.NoteWrite(this); scaleFactors = value; } }

        public ObjectId BlockTableRecord
        {
            get => blockTableRecord;
            set { db?.NoteWrite(this); blockTableRecord = value; }
        }

        private BlockTableRecord Definition => blockTableRecord.Resolve() as BlockTableRecord;

        public string Name => Definition?.Name ?? "";

        /// <summary>Block coordinates to drawing coordinates: scale, turn, move to Position.</summary>
        public Matrix3d BlockTransform
        {
            get
            {
                Point3d origin = Definition?.Origin ?? Point3d.Origin;
                return Matrix3d.Displacement(position - Point3d.Origin)
                     * Matrix3d.Rotation(rotation, Vector3d.ZAxis, Point3d.Origin)
                     * Matrix3d.Scaling(scaleFactors, Point3d.Origin)
                     * Matrix3d.Displacement(Point3d.Origin - origin);
            }
        }

        public AttributeCollection AttributeCollection => new AttributeCollection(this);

        /// <summary>The stand-in has no dynamic blocks: the collection is empty.</summary>
        public SmartBlockReferencePropertyCollection SmartBlockReferencePropertyCollection => new SmartBlockReferencePropertyCollection();

        internal IEnumerable<AttributeReference> Attributes =>
            attributes.Select(h => db?.Lookup(h) as AttributeReference).Where(a => a != null && !a.erased).ToList();

        public override void TransformBy(Matrix3d transform)
        {
            db?.NoteWrite(this);
            position = transform.Apply(position);
            rotation = TextGeometry.Turn(rotation, transform);
            scaleFactors = scaleFactors * transform.ScaleFactor;
            foreach (var a in Attributes) a.TransformBy(transform);
        }

        public override Extents3d GeometricExtents
        {
            get
            {
                Extents3d? ext = null;
                var parts = (Definition?.Entities ?? Enumerable.Empty<Entity>())
                    .Where(e => !(e is AttributeDefinition))
                    .Select(e => e.GetTransformedCopy(BlockTransform).Bounds)
                    .Concat(Attributes.Select(a => a.Bounds));
                foreach (var b in parts)
                    if (b.HasValue) ext = ext.HasValue ? ext.Value.With(b.Value) : b.Value;
                return ext ?? throw new Runtime.Exception(ErrorStatus.InvalidExtents);
            }
        }

        /// <summary>Copies of the block's entities (attribute definitions left out) placed by BlockTransform.</summary>
        public override void Explode(DBObjectCollection entitySet)
        {
            Matrix3d m = BlockTransform;
            // Attribute definitions are left out of the pieces here, whereas the library's Explode
            // of a block reference returns the definition's attribute definitions among them.
            foreach (var e in Definition?.Entities ?? Enumerable.Empty<Entity>())
                if (!(e is AttributeDefinition)) entitySet.Add(e.GetTransformedCopy(m));
        }

        protected internal override DBObject CloneData()
        {
            var c = (BlockReference)base.CloneData();
            c.attributes = new List<long>(attributes);
            return c;
        }

        /// <summary>The copy has no attributes (they belong to this reference).</summary>
        public override object Clone()
        {
            var c = (BlockReference)base.Clone();
            c.attributes.Clear();
            return c;
        }

        protected internal override string DumpGeometry() =>
            "at " + position + " rotation " + Tol.F(rotation) + " scale " + scaleFactors;
    }

    /// <summary>The attributes of a block reference (ids of AttributeReferences it owns).</summary>
    public sealed class AttributeCollection : RXObject, IEnumerable
    {
        private readonly BlockReference owner;

        internal AttributeCollection(BlockReference owner) { this.owner = owner; }

        public int Count => owner.Attributes.Count();

        public ObjectId this[int index] => owner.Attributes.ElementAt(index).ObjectId;

        public ObjectId AppendAttribute(AttributeReference attributeToAdd)
        {
            if (owner.db == null) throw new Runtime.Exception(ErrorStatus.NoDatabase);
            owner.db.NoteWrite(owner);
            ObjectId id = owner.db.AddObject(attributeToAdd, owner.ObjectId);
            owner.attributes.Add(id.handle);
            return id;
        }

        public IEnumerator GetEnumerator() => owner.Attributes.Select(a => a.ObjectId).ToList().GetEnumerator();
    }

    public sealed class SmartBlockReferenceProperty
    {
        public string PropertyName { get; internal set; }
        public object Value { get; set; }
    }

    public sealed class SmartBlockReferencePropertyCollection : IEnumerable<SmartBlockReferenceProperty>
    {
        private readonly List<SmartBlockReferenceProperty> items = new List<SmartBlockReferenceProperty>();

        public int Count => items.Count;
        public IEnumerator<SmartBlockReferenceProperty> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
