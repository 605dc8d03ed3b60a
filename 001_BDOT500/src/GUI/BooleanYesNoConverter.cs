/*
 * Converts between bool and Polish yes/no words so a boolean property shows "Tak" or "Nie" in a
 * property grid and typed text is parsed back. Text parsing accepts several spellings regardless
 * of case and surrounding spaces, and anything it does not recognise falls back to
 * BooleanConverter. The standard-values members turn the property into a drop-down limited to true
 * and false.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace BDOT500.GUI
{
    public class BooleanYesNoConverter : BooleanConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is bool b)
                return b ? "Tak" : "Nie";

            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string s)
            {
                // Input is trimmed and lowercased before matching, so " TAK " becomes "tak" and
                // maps to true; a string outside the eight listed spellings drops through to
                // base.ConvertFrom.
                var trimmed = s.Trim().ToLower();
                if (trimmed == "tak" || trimmed == "yes" || trimmed == "true" || trimmed == "1")
                    return true;
                if (trimmed == "nie" || trimmed == "no" || trimmed == "false" || trimmed == "0")
                    return false;
            }

            return base.ConvertFrom(context, culture, value);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        /// <summary>
        /// Exclusive standard values make the grid offer only the drop-down entries, without a
        /// free-text box.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new TypeConverter.StandardValuesCollection(new bool[] { true, false });
        }
    }
}
