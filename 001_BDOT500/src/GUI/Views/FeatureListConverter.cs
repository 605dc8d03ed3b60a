/*
 * Shows a collection property in the property grid as a count label such as "3 pozycje". It passes
 * the element count to WyborTekst.Pozycje, and leaves any target type other than string to the
 * base converter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace BDOT500.GUI.Views
{
    public class FeatureListConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            => destinationType == typeof(string) || base.CanConvertTo(context, destinationType);

        public override object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                var collection = value as ICollection;
                // A value that is not an ICollection, including null, counts as zero and gives "0
                // pozycji".
                return WyborTekst.Pozycje(collection == null ? 0 : collection.Count);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
