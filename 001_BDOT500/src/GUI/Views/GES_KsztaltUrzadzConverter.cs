/*
 * Converts GES_KsztaltUrzadz values to and from the text a property grid shows and edits. Display
 * text comes from a static table of sign and description pairs, and the enum member name is used
 * for any value missing from the table. Parsing accepts the full text, the sign alone, or the
 * member name. The standard-values overrides make the grid offer every enum member in a closed
 * dropdown.
 */
using BDOT500.DataModel.GESUT;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace BDOT500.GUI.Views
{
    public class GES_KsztaltUrzadzConverter : EnumConverter
    {
        public GES_KsztaltUrzadzConverter(Type type) : base(type) { }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // Null renders as an empty string instead of reaching the base converter.
                if (value == null)
                    return string.Empty;

                if (value is GES_KsztaltUrzadz ksztalt)
                    return Get(ksztalt);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string strValue)
            {
                // Blank or whitespace-only input maps to null, meaning no value.
                if (string.IsNullOrWhiteSpace(strValue))
                    return null;

                // Szukanie w słowniku (Wartość)
                foreach (var kvp in descriptions)
                {
                    if (Get(kvp.Key) == strValue)
                        return kvp.Key;
                }

                // Szukanie po znaku
                foreach (var kvp in descriptions)
                {
                    // The second pass matches the sign alone, ignoring case, so "a" and "A" both
                    // match an entry whose sign is "a".
                    if (kvp.Value.znak.Equals(strValue, StringComparison.OrdinalIgnoreCase))
                        return kvp.Key;
                }

                // Fallback na nazwę enuma
                if (Enum.TryParse(strValue, true, out GES_KsztaltUrzadz result))
                    return result;
            }

            // Non-string input, or text that no pass matched, goes to the base EnumConverter.
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string)) return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(Enum.GetValues(typeof(GES_KsztaltUrzadz)));
        }

        internal static string Get(GES_KsztaltUrzadz ksztalt)
        {
            // All three lookups fall back to the member name when the table has no entry. When
            // there is an entry, Get joins sign and description as "sign - description".
            if (!descriptions.ContainsKey(ksztalt))
                return ksztalt.ToString();

            return $"{descriptions[ksztalt].znak} - {descriptions[ksztalt].opis}";
        }

        internal static string GetZnak(GES_KsztaltUrzadz ksztalt)
        {
            if (!descriptions.ContainsKey(ksztalt))
                return ksztalt.ToString();

            return $"{descriptions[ksztalt].znak}";
        }
        internal static string GetOpis(GES_KsztaltUrzadz ksztalt)
        {
            if (!descriptions.ContainsKey(ksztalt))
                return ksztalt.ToString();

            return $"{descriptions[ksztalt].opis}";
        }

        /// <summary>
        /// Shared by every converter instance and by the static helpers. Each indexed read is
        /// preceded by a ContainsKey check, so a missing key is not an error.
        /// </summary>
        private static readonly Dictionary<GES_KsztaltUrzadz, (string znak, string opis)> descriptions = new Dictionary<GES_KsztaltUrzadz, (string znak, string opis)>();
    }
}
