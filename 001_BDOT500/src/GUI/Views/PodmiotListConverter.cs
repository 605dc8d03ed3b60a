/*
 * Builds the property-grid label for a List<EGB_Podmiot>. An empty list gives "(brak)", and any
 * other list gives its count and "podmiotów", e.g. "4 podmiotów".
 */
using BDOT500.DataModel.EGIB;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace BDOT500.GUI.Views
{
    public class PodmiotListConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            => destinationType == typeof(string) || base.CanConvertTo(context, destinationType);

        public override object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                var lista = value as List<EGB_Podmiot>;
                // Null, or a value that is not this exact list type, is handed to the base
                // converter instead.
                if (lista != null)
                {
                    if (lista == null || lista.Count == 0) return "(brak)";
                    return $"{lista.Count} podmiotów";
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
