/*
 * Property-grid type converters that turn area values and several land-register enumerations into
 * display strings and back. AreaConverter formats an area number with two decimals plus its unit
 * and parses text of the same shape. Each enum converter keeps a static table of labels that
 * drives its display, its parsing and, for three of them, the drop-down list of allowed values.
 * The static Get helpers read the same tables, so other code can show the same labels without
 * going through a converter. Enum members missing from a table are shown by their own name.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.EGIB;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Lets an Area show as a one-line summary in a property grid while its members stay expandable
    /// through the base converter.
    /// </summary>
    public class AreaConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
                if (value is Area area)
                {
                    // The culture passed in is replaced by the thread's current culture, so the
                    // display follows the user's locale whatever the caller supplies.
                    culture = CultureInfo.CurrentCulture;
                    // A blank unit adds nothing, so no trailing space appears.
                    string unit = string.IsNullOrWhiteSpace(area.uom) ? "" : " " + area.uom;
                    // N2 gives grouped digits and two decimals; for example area 1234.5 with uom
                    // "m2" under en-US yields "1,234.50 m2".
                    return area.area.ToString("N2", culture) + unit;
                }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string s)
            {
                // Same override as in ConvertTo, so text written by ConvertTo parses back under
                // the same culture.
                culture = CultureInfo.CurrentCulture;
                s = s.Trim();
                // Empty or whitespace-only input yields null rather than a zero area.
                if (string.IsNullOrEmpty(s))
                    return null;
                // Runs of spaces count as one separator because empty entries are dropped.
                string[] parts = s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // NumberStyles.Any accepts the group separators that N2 writes, so "1,234.50 m2"
                // under en-US parses back to 1234.5. If the first token is not a number, the call
                // falls through to the base converter.
                if (parts.Length >= 1 && double.TryParse(parts[0], NumberStyles.Any, culture, out double val))
                {
                    // Every token after the number is rejoined with single spaces to form the
                    // unit; a lone number gives a null unit, e.g. "12.5" gives area 12.5 and no
                    // unit.
                    string uom = parts.Length >= 2 ? string.Join(" ", parts, 1, parts.Length - 1) : null;
                    // The initializer overwrites the constructor arguments at once, so only the
                    // parsed values remain.
                    return new Area(0, "") { area = val, uom = uom };
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
    /// <summary>
    /// Shows EGB_ZapisPowDzialki values by label but offers neither text parsing nor a drop-down
    /// list of standard values.
    /// </summary>
    public class EGB_ZapisPowDzialkiConverter : EnumConverter
    {
        public EGB_ZapisPowDzialkiConverter(Type type) : base(type)
        {
        }

        /// <summary>
        /// Only two members are labelled; any other value falls back to its enum name in both
        /// ConvertTo and Get.
        /// </summary>
        private static Dictionary<EGB_ZapisPowDzialki, string> descriptions = new Dictionary<EGB_ZapisPowDzialki, string>
        {
            { EGB_ZapisPowDzialki.doklDoM, "Dokładność do m²" },
            { EGB_ZapisPowDzialki.doklDoAra, "Dokładność do ara" }
        };

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is EGB_ZapisPowDzialki zapis)
            {
                 if (!descriptions.ContainsKey(zapis))
                    return zapis.ToString();
                 else
                    return descriptions[zapis];
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        /// <summary>
        /// Same lookup as ConvertTo, for callers outside a property grid.
        /// </summary>
        internal static string Get(EGB_ZapisPowDzialki zapis)
        {
            if (!descriptions.ContainsKey(zapis))
                return zapis.ToString();
            return descriptions[zapis];
        }

    }

    /// <summary>
    /// Maps each EGB_OFU value to a pair of short sign and label, and uses the combined "sign -
    /// label" form for both display and parsing.
    /// </summary>
    public class EGB_OFUConverter : TypeConverter
    {
        public EGB_OFUConverter()
        {
        }

        /// <summary>
        /// Item1 is the short sign and Item2 the label; Get, GetZnak, GetOpis, ConvertFrom and the
        /// standard values all read this one table, so an entry added here shows up in every path
        /// at once.
        /// </summary>
        static Dictionary<EGB_OFU, (string, string)> descriptions = new Dictionary<EGB_OFU, (string, string)>
        {
            { EGB_OFU.gruntOrny, ("R", "Grunt orny") },
            { EGB_OFU.sad, ("S", "Sad") },
            { EGB_OFU.lakaTrwala, ("Ł", "Łąka trwała") },
            { EGB_OFU.pastwiskoTrwale, ("Ps", "Pastwisko trwałe") },
            { EGB_OFU.gruntRolnyZabudowany, ("Br", "Grunt rolny zabudowany") },
            { EGB_OFU.gruntPodStawem, ("Wsr", "Grunt pod stawem") },
            { EGB_OFU.gruntPodRowem, ("W", "Grunt pod rowem") },
            { EGB_OFU.gruntRolnyZadrzewionyIZakrzewiony, ("Lzr", "Grunt rolny zadrzewiony i zakrzewiony") },
            { EGB_OFU.las, ("Ls", "Las") },
            { EGB_OFU.gruntZadrzewionyIZakrzewiony, ("Lz", "Grunt zadrzewiony i zakrzewiony") },
            { EGB_OFU.terenMieszkaniowy, ("B", "Teren mieszkaniowy") },
            { EGB_OFU.terenPrzemyslowy, ("Ba", "Teren przemysłowy") },
            { EGB_OFU.innyTerenZabudowany, ("Bi", "Inny teren zabudowany") },
            { EGB_OFU.zurbanizowanyTerenNiezabudowanyLubWTrakcieZabudowy, ("Bp", "Zurbanizowany teren niezabudowany lub w trakcie zabudowy") },
            { EGB_OFU.terenRekreacyjnoWypoczynkowy, ("Bz", "Teren rekreacyjno-wypoczynkowy") },
            { EGB_OFU.uzytekKopalny, ("K", "Użytek kopalny") },
            { EGB_OFU.droga, ("dr", "Droga") },
            { EGB_OFU.terenKolejowy, ("Tk", "Teren kolejowy") },
            { EGB_OFU.innyTerenKomunikacyjny, ("Ti", "Inny teren komunikacyjny") },
            { EGB_OFU.gruntPrzeznaczonyPodBudoweDrogPublLubLiniiKolej, ("Tp", "Grunt przeznaczony pod budowę drogi publicznej lub linii kolejowej") },
            { EGB_OFU.nieuzytek, ("N", "Nieużytek") },
            { EGB_OFU.gruntPodWodamiPowierzchniowymiPlynacymi, ("Wp", "Grunt pod wodami powierzchniowymi płynącymi") },
            { EGB_OFU.gruntPodWodamiPowierzchniowymiStojacymi, ("Ws", "Grunt pod wodami powierzchniowymi stojącymi") },
            { EGB_OFU.gruntPodMorskimiWodamiWewnetrznymi, ("Wm", "Grunt pod morskimi wodami wewnętrznymi") },
            { EGB_OFU.terenRozny, ("Tr", "Teren różny") },
            
        };

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is EGB_OFU ofu)
            {
                return Get(ofu);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        internal static string Get(EGB_OFU ofu)
        {
            if (!descriptions.ContainsKey(ofu))
                return ofu.ToString();
            // For example gruntOrny yields "R - Grunt orny".
            return descriptions[ofu].Item1 + " - " + descriptions[ofu].Item2;
        }

        internal static string GetZnak(EGB_OFU ofu)
        {
            if (!descriptions.ContainsKey(ofu))
                return ofu.ToString();
            return descriptions[ofu].Item1;
        }

        internal static string GetOpis(EGB_OFU ofu)
        {
            if (!descriptions.ContainsKey(ofu))
                return ofu.ToString();
            return descriptions[ofu].Item2;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Linear scan comparing against the exact text Get builds, so only strings in that
            // form, with identical case and spacing, map back; anything else goes to the base
            // converter.
            if (value is string s)
                foreach (var kvp in descriptions)
                    if (kvp.Value.Item1 + " - " + kvp.Value.Item2 == s)
                        return kvp.Key;
            return base.ConvertFrom(context, culture, value);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Exclusive means the grid offers a fixed drop-down list and does not accept typed text
        /// outside it.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Only members present in the table are offered, so an unlisted enum value can be
            // displayed but not picked.
            return new StandardValuesCollection(descriptions.Keys.ToList());
        }
    }

    /// <summary>
    /// Same scheme as EGB_OFUConverter, applied to EGB_OZU with its own six-entry table and no
    /// label-only getter.
    /// </summary>
    public class EGB_OZUConverter : TypeConverter
    {
        public EGB_OZUConverter()
        {
        }
        static Dictionary<EGB_OZU, (string, string)> descriptions = new Dictionary<EGB_OZU, (string, string)>
        {
            { EGB_OZU.gruntOrny, ("R", "Grunt orny") },
            { EGB_OZU.lakaTrwale, ("Ł", "Łąka trwała") },
            { EGB_OZU.pastwiskoTrwale, ("Ps", "Pastwisko trwałe") },
            { EGB_OZU.las, ("Ls", "Las") },
            { EGB_OZU.gruntZadrzewionyIZakrzewiony, ("Lz", "Grunt zadrzewiony i zakrzewiony") },
            { EGB_OZU.nieuzytek, ("N", "Nieużytek") },
         };
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Accepts only the "sign - label" text that Get produces; for example "Ls - Las" maps
            // to las.
            if (value is string s)
                foreach (var kvp in descriptions)
                    if (kvp.Value.Item1 + " - " + kvp.Value.Item2 == s)
                        return kvp.Key;
            return base.ConvertFrom(context, culture, value);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(descriptions.Keys.ToList());
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is EGB_OZU ozu)
            {
                return Get(ozu);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        internal static string Get(EGB_OZU ozu)
        {
            if (!descriptions.ContainsKey(ozu))
                return ozu.ToString();
            return descriptions[ozu].Item1 + " - " + descriptions[ozu].Item2;
        }

        internal static string GetZnak(EGB_OZU ozu)
        {
            if (!descriptions.ContainsKey(ozu))
                return ozu.ToString();
            return descriptions[ozu].Item1;
        }
    }

    /// <summary>
    /// Keeps two tables for EGB_OZK: a long form that the grid uses for display, parsing and
    /// standard values, and a short form that Get returns.
    /// </summary>
    public class EGB_OZKConverter : TypeConverter
    {
        public EGB_OZKConverter()
        {
        }

        private static Dictionary<EGB_OZK, string> descriptions = new Dictionary<EGB_OZK, string>
        {
            { EGB_OZK.I, "I - Klasa I" },
            { EGB_OZK.II, "II - Klasa II" },
            { EGB_OZK.III, "III - Klasa III" },
            { EGB_OZK.IIIa, "IIIa - Klasa IIIa" },
            { EGB_OZK.IIIb, "IIIb - Klasa IIIb" },
            { EGB_OZK.IV, "IV - Klasa IV" },
            { EGB_OZK.IVa, "IVa - Klasa IVa" },
            { EGB_OZK.IVb, "IVb - Klasa IVb" },
            { EGB_OZK.V, "V - Klasa V" },
            { EGB_OZK.VI, "VI - Klasa VI" },
            { EGB_OZK.VIz, "VIz - Klasa VIz" }
        };

        /// <summary>
        /// Get reads this table while ConvertTo and GetFull read descriptions, so a member added to
        /// only one table shows a label in one path and its enum name in the other.
        /// </summary>
        private static Dictionary<EGB_OZK, string> shortDescriptions = new Dictionary<EGB_OZK, string>
        {
            { EGB_OZK.I, "I" },
            { EGB_OZK.II, "II" },
            { EGB_OZK.III, "III" },
            { EGB_OZK.IIIa, "IIIa" },
            { EGB_OZK.IIIb, "IIIb" },
            { EGB_OZK.IV, "IV" },
            { EGB_OZK.IVa, "IVa" },
            { EGB_OZK.IVb, "IVb" },
            { EGB_OZK.V, "V" },
            { EGB_OZK.VI, "VI" },
            { EGB_OZK.VIz, "VIz" }
        };

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Matches only the long form, so short text from Get, such as "IIIa", does not parse
            // here.
            if (value is string s)
                foreach (var kvp in descriptions)
                    if (kvp.Value == s)
                        return kvp.Key;
            return base.ConvertFrom(context, culture, value);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(descriptions.Keys.ToList());
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is EGB_OZK ozk)
            {
                if (!descriptions.ContainsKey(ozk))
                    return ozk.ToString();
                else
                    return descriptions[ozk];
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Returns the short form, e.g. IVb gives "IVb"; GetFull returns the text the grid shows.
        /// </summary>
        internal static string Get(EGB_OZK ozk)
        {
            if (!shortDescriptions.ContainsKey(ozk))
                return ozk.ToString();
            return shortDescriptions[ozk];
        }

        internal static string GetFull(EGB_OZK ozk)
        {
            if (!descriptions.ContainsKey(ozk))
                return ozk.ToString();
            return descriptions[ozk];
        }
    }
}
