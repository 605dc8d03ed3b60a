/*
 * Shows a List<GeometryBase> in the property grid as one summary line and, when expanded, as one
 * row per geometry. GetProperties gives every index its own GeometryContainerPropertyDescriptor
 * over the shared list; other values fall through to the base converter.
 */
using BDOT500.DataModel.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Summarises a geometry list on one line and expands it into one row per geometry.
    /// </summary>
    public class GeometryContainerListConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            => destinationType == typeof(string) || base.CanConvertTo(context, destinationType);

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is List<GeometryBase> lista)
                return lista.Count == 0 ? "(brak geometrii)" : $"ilość geometrii: {lista.Count}";
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Reporting support unconditionally lets the grid request child rows through
        /// GetProperties.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) => true;

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            if (value is List<GeometryBase> lista)
            {
                var props = new List<PropertyDescriptor>();
                // Rows are rebuilt on each call, so their count follows the list's current length.
                for (int i = 0; i < lista.Count; i++)
                    props.Add(new GeometryContainerPropertyDescriptor(lista, i));
                return new PropertyDescriptorCollection(props.ToArray());
            }
            return base.GetProperties(context, value, attributes);
        }
    }
}
