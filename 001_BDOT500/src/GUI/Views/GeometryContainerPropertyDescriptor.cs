/*
 * Exposes one element of a geometry list as a read-only, non-resettable row in a property grid,
 * addressed by its position in the list. The row's name, label and description all come from the
 * index, and GetValue reads the stored list at call time instead of keeping a copy of the element.
 */
using BDOT500.DataModel.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;


namespace BDOT500.GUI.Views
{
    // Generyczny PropertyDescriptor dla wszystkich geometrii
    internal class GeometryContainerPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// Held by reference, so items added or removed after construction change what GetValue
        /// returns for this index.
        /// </summary>
        private List<GeometryBase> _lista;
        private int _index;

        public GeometryContainerPropertyDescriptor(List<GeometryBase> lista, int index)
            : base($"Geometria_{index}", null)
        {
            _lista = lista;
            _index = index;
        }

        public override string DisplayName
        {
            get
            {
                // Shown one-based: index 0 appears as [1].
                return $"Geometria [{_index + 1}]";
            }
        }

        public override string Description
        {
            get
            {
                return $"Geometria {_index + 1}";
            }
        }

        public override Type ComponentType { get { return typeof(List<GeometryBase>); } }
        public override bool IsReadOnly { get { return true; } }
        public override Type PropertyType { get { return typeof(GeometryBase); } }

        public override bool CanResetValue(object component) { return false; }

        public override object GetValue(object component)
        {
            // If the list has shrunk below this index, the row shows null instead of throwing.
            if (_index >= 0 && _index < _lista.Count)
                return _lista[_index];

            return null;
        }

        public override void ResetValue(object component) { }
        public override void SetValue(object component, object value) { }
        public override bool ShouldSerializeValue(object component) { return false; }

        public override string Category
        {
            get
            {
                return "Geometrie";
            }
        }

        public override TypeConverter Converter
        {
            get
            {
                return new GeometryConverter();
            }
        }
    }
}
