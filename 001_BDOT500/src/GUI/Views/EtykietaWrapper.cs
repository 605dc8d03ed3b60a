/*
 * Presents label objects (Etykieta) in a property grid. EtykietaWrapper exposes one label's point,
 * justification, rotation, leader geometry and scale as categorized properties that read and write
 * the label's fields directly. EtykietaCollectionWrapper turns a list of labels into a custom type
 * descriptor whose properties are one EtykietaPropertyDescriptor per list index. Each descriptor
 * hands the grid a new EtykietaWrapper for its element whenever a value is requested, so the grid
 * shows the list as expandable, numbered rows.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BDOT500.GUI.Views
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EtykietaWrapper
    {
        private readonly Etykieta _etykieta;

        public EtykietaWrapper(Etykieta etykieta)
        {
            _etykieta = etykieta;
        }

        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Geometria etykiety")]
        [TypeConverter(typeof(PointConverter))]
        public Point Geometria
        {
            // The cast yields null when the stored geometry is not a Point, so other geometry
            // kinds show as empty here.
            get => _etykieta.geometria as Point;
            set => _etykieta.geometria = value;
        }

        [Category("Tekst")]
        [DisplayName("Justyfikacja")]
        [Description("Justyfikacja tekstu etykiety")]
        public int? Justyfikacja
        {
            get => _etykieta.justyfikacja;
            set => _etykieta.justyfikacja = value;
        }

        [Category("Transformacja")]
        [DisplayName("Kąt obrotu")]
        [Description("Kąt obrotu etykiety")]
        public double? KatObrotu
        {
            get => _etykieta.katObrotu;
            set => _etykieta.katObrotu = value;
        }

        [Category("Geometria")]
        [DisplayName("Odnośnik")]
        [Description("Geometria odnośnika etykiety")]
        [TypeConverter(typeof(GeometryConverter))]
        public GeometryBase Odnosnik
        {
            get => _etykieta.odnosnik;
            set => _etykieta.odnosnik = value;
        }

        [Category("Transformacja")]
        [DisplayName("Parametr przeskalowania")]
        [Description("Współczynnik skalowania etykiety")]
        public double? ParametrPrzeskalowania
        {
            get => _etykieta.parametrPrzeskalowania;
            set => _etykieta.parametrPrzeskalowania = value;
        }

        public override string ToString()
        {
            // Nulls print as placeholders: with no justification and no rotation set, this gives
            // "Etykieta | Justyfikacja: -1 | Kąt obrotu: 0".
            return $"Etykieta | Justyfikacja: {Justyfikacja ?? -1} | Kąt obrotu: {KatObrotu ?? 0}";
        }
    }

    public class EtykietaCollectionWrapper : ICustomTypeDescriptor
    {
        private readonly List<Etykieta> _etykiety;

        public EtykietaCollectionWrapper(List<Etykieta> etykiety)
        {
            // A null argument becomes a private empty list, so GetProperties returns an empty
            // collection. A non-null list is held by reference, so items the caller adds appear
            // the next time properties are requested.
            _etykiety = etykiety ?? new List<Etykieta>();
        }

        public PropertyDescriptorCollection GetProperties()
        {
            var props = new List<PropertyDescriptor>();
            // Builds one descriptor per index, in current list order. Descriptors fetched earlier
            // are not rebuilt if the list changes later.
            for (int i = 0; i < _etykiety.Count; i++)
            {
                props.Add(new EtykietaPropertyDescriptor(_etykiety, i));
            }
            return new PropertyDescriptorCollection(props.ToArray());
        }

        public AttributeCollection GetAttributes() => AttributeCollection.Empty;
        public string GetClassName() => "Etykiety";
        public string GetComponentName() => null;
        /// <summary>
        /// Returning an expandable converter lets the grid open the collection into its per-index
        /// rows.
        /// </summary>
        public TypeConverter GetConverter() => new ExpandableObjectConverter();
        public EventDescriptor GetDefaultEvent() => null;
        public PropertyDescriptor GetDefaultProperty() => null;
        public object GetEditor(System.Type editorType) => null;
        public EventDescriptorCollection GetEvents() => EventDescriptorCollection.Empty;
        public EventDescriptorCollection GetEvents(Attribute[] attributes) => EventDescriptorCollection.Empty;
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes) => GetProperties();
        /// <summary>
        /// The descriptors read from their own list and index, not from the component passed to
        /// them, so the owner is simply this wrapper.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd) => this;
    }

    public class EtykietaPropertyDescriptor : PropertyDescriptor
    {
        private readonly List<Etykieta> _etykiety;
        private readonly int _index;

        /// <summary>
        /// Index 0 yields the name "Etykieta [0]", the display name "Etykieta 0" and the
        /// description "Etykieta nr 1". The index must still be below the list's Count when
        /// GetValue runs, or the list indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public EtykietaPropertyDescriptor(List<Etykieta> etykiety, int index)
            : base($"Etykieta [{index}]", new Attribute[]
            {
            new CategoryAttribute("Etykieta"),
            new DescriptionAttribute($"Etykieta nr {index + 1}"),
            new DisplayNameAttribute($"Etykieta {index}")
            })
        {
            _etykiety = etykiety;
            _index = index;
        }

        public override System.Type ComponentType => typeof(EtykietaCollectionWrapper);
        public override bool IsReadOnly => false;
        public override System.Type PropertyType => typeof(EtykietaWrapper);

        public override bool CanResetValue(object component) => false;

        public override object GetValue(object component)
        {
            return new EtykietaWrapper(_etykiety[_index]);
        }

        public override void ResetValue(object component) { }
        public override void SetValue(object component, object value) { }
        public override bool ShouldSerializeValue(object component) => false;
    }
}
