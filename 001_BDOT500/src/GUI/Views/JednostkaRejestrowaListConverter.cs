/*
 * Turns a List<EGB_JednostkaRejestrowa> into a short property-grid label. An empty list gives
 * "(brak)", and any other list gives its count followed by "jednostek", e.g. "2 jednostek".
 */
using BDOT500.DataModel.EGIB;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace BDOT500.GUI.Views
{
    public class JednostkaRejestrowaListConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            => destinationType == typeof(string) || base.CanConvertTo(context, destinationType);

        public override object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                var lista = value as List<EGB_JednostkaRejestrowa>;
                // Only an actual List<EGB_JednostkaRejestrowa> is labelled here; null or a value
                // of any other type goes to the base converter.
                if (lista != null)
                {
                    if (lista == null || lista.Count == 0) return "(brak)";
                    return $"{lista.Count} jednostek";
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
