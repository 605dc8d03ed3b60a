/*
 * Presents a List<GES_RodzajSieci> in a property grid: collapsed it reads as a count, and expanded
 * it shows one row per element. Each row is a GES_RodzajSieciPropertyDescriptor over the same list
 * and its index, so edits go to the list itself. Values of other types go to the base
 * TypeConverter.
 */
using BDOT500.DataModel.GESUT;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Summarises a list of network kinds on one line and expands it into one editable row per kind.
    /// </summary>
    public class GES_RodzajSieciListConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            => destinationType == typeof(string) || base.CanConvertTo(context, destinationType);

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is List<GES_RodzajSieci> lista)
                return lista.Count == 0 ? "(brak rodzajów sieci)" : $"ilość rodzajów sieci: {lista.Count}";
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Always true, so the grid asks GetProperties for child rows.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) => true;

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            if (value is List<GES_RodzajSieci> lista)
            {
                var props = new List<PropertyDescriptor>();
                for (int i = 0; i < lista.Count; i++)
                    props.Add(new GES_RodzajSieciPropertyDescriptor(lista, i));
                return new PropertyDescriptorCollection(props.ToArray());
            }
            return base.GetProperties(context, value, attributes);
        }
    }
}
