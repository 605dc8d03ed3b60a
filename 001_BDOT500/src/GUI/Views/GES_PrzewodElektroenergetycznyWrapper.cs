/*
 * Supplies PropertyGrid display for electric-power lines, along with a string converter for the
 * heating-parameter enum GES_TypSUCP. The converter renders each enum value as "znak - opis" text
 * taken from its static dictionary. It reads back the full text, the bare znak or the member name,
 * and offers null plus two values in a closed drop-down. The wrapper shows the wrapped line's
 * voltage type read-only. It builds its list text, display name and description from GetXmlTag,
 * the base-class funkcja and przebieg converters, and its own voltage dictionary.
 */
using BDOT500.DataModel.GESUT;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Typ parametru ciepła przewodu ciepłowniczego
    /// </summary>
    public class GES_TypSUCPConverter : EnumConverter
    {
        public GES_TypSUCPConverter(Type type) : base(type)
        {

        }
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Null becomes an empty string, which is how the null drop-down entry appears;
            // ConvertFrom turns blank text back into null, so the pair round-trips.
            if (destinationType == typeof(string))
            {
                if (value == null)
                    return string.Empty;

                // Enum values go through Get, e.g. wysokiegoParametruCiepla gives "w - Wysokiego
                // parametru ciepła"; any other value falls through to EnumConverter.
                if (value is GES_TypSUCP typurzadz)
                    return Get(typurzadz);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Matching runs from strictest to loosest: exact full text (case-sensitive), then the
            // znak ignoring case, then the member name ignoring case. For example, "N" misses the
            // first loop and returns niskiegoParametruCiepla from the second.
            if (value is string stringValue)
            {
                if (string.IsNullOrWhiteSpace(stringValue))
                    return null;

                // Sprawdź pełny tekst: "w - Wysokiego parametru ciepła"
                foreach (var kvp in descriptions)
                {
                    if (Get(kvp.Key) == stringValue)
                        return kvp.Key;
                }

                // Sprawdź jako sam znak: "w", "n"
                foreach (var kvp in descriptions)
                {
                    if (kvp.Value.znak.Equals(stringValue, StringComparison.OrdinalIgnoreCase))
                        return kvp.Key;
                }

                if (Enum.TryParse<GES_TypSUCP>(stringValue, true, out var result))
                    return result;
            }
            // Non-string input, and text that no step matched, are handled by EnumConverter.
            return base.ConvertFrom(context, culture, value);
        }
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Declaring string support lets the grid pass edited text to ConvertFrom.
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Together with GetStandardValuesSupported, this makes the grid offer only the listed
        /// values in a drop-down, with no free typing.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // null comes first so the user can clear the property; the drop-down shows entries in
            // this list order.
            var values = new List<GES_TypSUCP?>
            {
                null,
                GES_TypSUCP.wysokiegoParametruCiepla,
                GES_TypSUCP.niskiegoParametruCiepla
            };

            return new TypeConverter.StandardValuesCollection(values);
        }

        // Słownik polskich opisów dla typów parametru ciepła przewodu ciepłowniczego
        private static Dictionary<GES_TypSUCP, (string znak, string opis)> descriptions = new Dictionary<GES_TypSUCP, (string, string)>
        {
            { GES_TypSUCP.wysokiegoParametruCiepla, ("w", "Wysokiego parametru ciepła") },
            { GES_TypSUCP.niskiegoParametruCiepla, ("n", "Niskiego parametru ciepła") },
        };

        /// <summary>
        /// An enum value missing from the dictionary falls back to its member name instead of
        /// reaching the indexer's missing-key exception.
        /// </summary>
        internal static string Get(GES_TypSUCP typ)
        {
            if (!descriptions.ContainsKey(typ))
                return typ.ToString();
            var desc = descriptions[typ];
            return $"{desc.znak} - {desc.opis}";
        }
        /// <summary>
        /// Same fallback as Get, but returns only the short code.
        /// </summary>
        internal static string GetZnak(GES_TypSUCP typ)
        {
            if (!descriptions.ContainsKey(typ))
                return typ.ToString();
            return descriptions[typ].znak;
        }
        /// <summary>
        /// Same fallback as Get, but returns only the long label.
        /// </summary>
        internal static string GetOpis(GES_TypSUCP typ)
        {
            if (!descriptions.ContainsKey(typ))
                return typ.ToString();
            return descriptions[typ].opis;
        }
    }

    /// <summary>
    /// Wrapper dla GES_PrzewodElektroenergetyczny z właściwościami wyświetlanymi w PropertyGrid
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GES_PrzewodElektroenergetycznyWrapper : GES_PrzewodWrapper
    {
        /// <summary>
        /// Every member below reads through this cast; if _obiekt is not a
        /// GES_PrzewodElektroenergetyczny, it yields null and those reads throw
        /// NullReferenceException.
        /// </summary>
        private GES_PrzewodElektroenergetyczny przewodElektro => _obiekt as GES_PrzewodElektroenergetyczny;

        /// <summary>
        /// Konstruktor wrapper dla GES_PrzewodElektroenergetyczny
        /// </summary>
        /// <param name="feature">Obiekt GES_PrzewodElektroenergetyczny</param>
        public GES_PrzewodElektroenergetycznyWrapper(KeyValuePair<string, BDOT500.DataModel.FeatureBase> feature) : base(feature)
        {
        }

        #region Właściwości elektroenergetyczne

        /// <summary>
        /// Getter only, so the grid shows the voltage type but cannot edit it.
        /// </summary>
        [Category("Przewód elektroenergetyczny")]
        [DisplayName("Typ przewodu")]
        [Description("Typ przewodu elektroenergetycznego (napięcie)")]
        public GES_TypSUEP? TypPrzewodu => przewodElektro.typPrzewodu;
        #endregion

        #region Implementacja metod z klasy bazowej

        /// <summary>
        /// Zwraca tekstową reprezentację obiektu
        /// </summary>
        /// <returns>Tekstowa reprezentacja obiektu</returns>
        public override string ToString()
        {
            // The type uses the tag from GetXmlTag, or "?" when unset. funkcja and przebieg come
            // from the base class's przewod and are joined without a separator, so when both are
            // unset the text ends in " | ".
            string typ = przewodElektro.typPrzewodu.HasValue
                ? przewodElektro.typPrzewodu.Value.GetXmlTag()
                : "?";
            string funkcja = przewod.funkcja.HasValue ? GES_FunkcjaConverter.GetZnak(przewod.funkcja.Value) : "";
            string przebieg = przewod.przebieg.HasValue ? GES_PrzebiegConverter.GetZnak(przewod.przebieg.Value) : "";
            return $"Przewód elektroenergetyczny: {typ}" +
                   $" | {funkcja}{przebieg}";
        }

        /// <summary>
        /// Zwraca nazwę wyświetlaną w PropertyGrid
        /// </summary>
        /// <returns>Nazwa obiektu</returns>
        public override string GetDisplayName()
        {
            // Without a type the generic label is used; otherwise the "znak - opis" description is
            // used, e.g. sredniegoNapiecia gives "s - Średniego napięcia".
            if (!przewodElektro.typPrzewodu.HasValue)
                return "Przewód elektroenergetyczny";

            return GetDescription();
        }

        /// <summary>
        /// Zwraca opis typu przewodu
        /// </summary>
        /// <returns>Opis typu przewodu</returns>
        public override string GetDescription()
        {
            // "-" marks an unset type when this is called directly rather than through
            // GetDisplayName.
            if (!TypPrzewodu.HasValue)
                return "-";

            // Looks up the wrapper's own GES_TypSUEP dictionary, not the converter's; unmapped
            // values give the member name.
            if (!descriptions.ContainsKey(TypPrzewodu.Value))
                return TypPrzewodu.ToString();

            var desc = descriptions[TypPrzewodu.Value];
            return $"{desc.znak} - {desc.opis}";
        }

        /// <summary>
        /// Kategoria obiektu
        /// </summary>
        [Browsable(false)]
        public override string Category => "Przewód elektroenergetyczny";
        #endregion

        #region Statyczne słowniki
        /// <summary>
        /// Maps each voltage level to its code and label; a duplicate key here would make the
        /// static initializer throw the first time the class is used.
        /// </summary>
        private static Dictionary<GES_TypSUEP, (string znak, string opis)> descriptions = new Dictionary<GES_TypSUEP, (string, string)>
        {
            { GES_TypSUEP.najwyzszegoNapiecia, ("ww", "Najwyższego napięcia") },
            { GES_TypSUEP.wysokiegoNapiecia, ("w", "Wysokiego napięcia") },
            { GES_TypSUEP.sredniegoNapiecia, ("s", "Średniego napięcia") },
            { GES_TypSUEP.niskiegoNapiecia, ("n", "Niskiego napięcia") },
        };
        #endregion
    }
}
