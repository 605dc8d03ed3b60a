/*
 * Five EnumConverter subclasses translate GES enum values to and from display text of the form
 * "letter - description" so the property grid can show and edit them. Each class keeps a static
 * table from enum value to a (Znak, Opis) pair. ConvertTo and the static Get build the combined
 * text from that table, and ConvertFrom matches typed text against either the combined text or the
 * bare letter. GetStandardValues supplies an exclusive drop-down list; for Funkcja, Przebieg and
 * Eksploatacja the list starts with null so the value can be cleared. The internal static Get,
 * GetZnak and GetOpis helpers let other code produce the same text without a converter instance.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace BDOT500.GUI.Views
{
    /// <summary>Konwerter enuma GES_Funkcja: wyświetla "p - Przyłącze" / "g - Główny".</summary>
    public class GES_FunkcjaConverter : EnumConverter
    {
        /// <summary>
        /// Lookup table shared by ConvertTo, ConvertFrom, Get and GetZnak; a value missing from it
        /// falls back to its enum name. ConvertFrom returns the first match, so each letter must
        /// stay unique within the table.
        /// </summary>
        private static readonly Dictionary<GES_Funkcja, (string Znak, string Opis)> descriptions =
            new Dictionary<GES_Funkcja, (string, string)>
            {
                { GES_Funkcja.glowny,   ("g", "Główny") },
                { GES_Funkcja.przylacze, ("p", "Przyłącze") }
            };

        /// <summary>
        /// The enum type given here is kept by EnumConverter and used by the base conversions this
        /// class falls back to.
        /// </summary>
        public GES_FunkcjaConverter(Type type) : base(type) { }

        public override object ConvertTo(ITypeDescriptorContext? context,
            System.Globalization.CultureInfo? culture, object? value, Type? destinationType)
        {
            if (destinationType == typeof(string))
            {
                // An unset nullable property shows as empty text, which is also how the null entry
                // from GetStandardValues appears in the drop-down.
                if (value == null) return string.Empty;
                // For example, glowny becomes "g - Główny". Any other value, or a destination type
                // other than string, is handed to the base converter.
                if (value is GES_Funkcja funkcja)
                    return Get(funkcja);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object? ConvertFrom(ITypeDescriptorContext? context,
            System.Globalization.CultureInfo? culture, object? value)
        {
            if (value is string stringValue)
            {
                // Blank or whitespace-only text clears the property to null instead of failing.
                if (string.IsNullOrWhiteSpace(stringValue)) return (GES_Funkcja?)null;
                foreach (var kvp in descriptions)
                {
                    // One pass accepts either the full text "p - Przyłącze" or just "p". The ==
                    // comparison is ordinal and case-sensitive, so "P" matches nothing here and
                    // falls through to the base converter.
                    if (Get(kvp.Key) == stringValue || kvp.Value.Znak == stringValue)
                        return kvp.Key;
                }
            }
            // Non-string input, or text that matches neither form, goes to
            // EnumConverter.ConvertFrom, which tries to parse the text as an enum member name.
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext? context, Type? sourceType)
        {
            // Reporting string support lets the grid pass typed or selected text to ConvertFrom.
            if (sourceType == typeof(string)) return true;
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Returning true makes the grid show a drop-down built from GetStandardValues.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext? context) => true;
        /// <summary>
        /// Exclusive means the grid offers only the listed values rather than free text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext? context) => true;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext? context)
        {
            // Null comes first so the optional value can be cleared; each entry is displayed
            // through ConvertTo, so null appears as an empty row.
            return new StandardValuesCollection(new List<GES_Funkcja?>
            {
                null, // Opcjonalne
                GES_Funkcja.glowny,
                GES_Funkcja.przylacze
            });
        }

        /// <summary>
        /// Produces the same "Znak - Opis" text that ConvertFrom compares against, so changing this
        /// format also changes which text ConvertFrom accepts back. A value not in the table
        /// returns ToString(): its name, or its number if it is not a defined member.
        /// </summary>
        internal static string Get(GES_Funkcja funkcja)
        {
            if (!descriptions.ContainsKey(funkcja)) return funkcja.ToString();
            return $"{descriptions[funkcja].Znak} - {descriptions[funkcja].Opis}";
        }

        /// <summary>
        /// Returns only the letter, for example "p" for przylacze.
        /// </summary>
        internal static string GetZnak(GES_Funkcja funkcja)
        {
            if (!descriptions.ContainsKey(funkcja)) return funkcja.ToString();
            return descriptions[funkcja].Znak;
        }
    }

    /// <summary>Konwerter enuma GES_Przebieg: wyświetla "p - Podziemny" / "z - Naziemny" / "n - Nadziemny".</summary>
    public class GES_PrzebiegConverter : EnumConverter
    {
        /// <summary>
        /// The letters p, z and n are distinct within this table. The same letter may appear in
        /// other converters' tables, because each enum type has its own table.
        /// </summary>
        private static readonly Dictionary<GES_Przebieg, (string Znak, string Opis)> descriptions =
            new Dictionary<GES_Przebieg, (string, string)>
            {
                { GES_Przebieg.podziemny, ("p", "Podziemny") },
                { GES_Przebieg.naziemny,  ("z", "Naziemny") },
                { GES_Przebieg.nadziemny, ("n", "Nadziemny") }
            };

        public GES_PrzebiegConverter(Type type) : base(type) { }

        public override object ConvertTo(ITypeDescriptorContext? context,
            System.Globalization.CultureInfo? culture, object? value, Type? destinationType)
        {
            if (destinationType == typeof(string))
            {
                // Null becomes empty text, matching the null entry offered in the drop-down.
                if (value == null) return string.Empty;
                if (value is GES_Przebieg przebieg)
                    return Get(przebieg);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object? ConvertFrom(ITypeDescriptorContext? context,
            System.Globalization.CultureInfo? culture, object? value)
        {
            if (value is string stringValue)
            {
                // Blank text clears the optional value, as in the Funkcja converter.
                if (string.IsNullOrWhiteSpace(stringValue)) return (GES_Przebieg?)null;
                foreach (var kvp in descriptions)
                {
                    // Accepts "z - Naziemny" or "z"; the letter comparison is case-sensitive.
                    if (Get(kvp.Key) == stringValue || kvp.Value.Znak == stringValue)
                        return kvp.Key;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext? context, Type? sourceType)
        {
            if (sourceType == typeof(string)) return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext? context) => true;
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext? context) => true;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext? context)
        {
            // The list order here sets the drop-down order: empty first, then podziemny, naziemny,
            // nadziemny.
            return new StandardValuesCollection(new List<GES_Przebieg?>
            {
                null, // Opcjonalne
                GES_Przebieg.podziemny,
                GES_Przebieg.naziemny,
                GES_Przebieg.nadziemny
            });
        }

        /// <summary>
        /// For example, nadziemny becomes "n - Nadziemny".
        /// </summary>
        internal static string Get(GES_Przebieg przebieg)
        {
            if (!descriptions.ContainsKey(przebieg)) return przebieg.ToString();
            return $"{descriptions[przebieg].Znak} - {descriptions[przebieg].Opis}";
        }

        internal static string GetZnak(GES_Przebieg przebieg)
        {
            if (!descriptions.ContainsKey(przebieg)) return przebieg.ToString();
            return descriptions[przebieg].Znak;
        }
    }

    /// <summary>Konwerter enuma GES_Status: wyświetla "i - Istniejący" / "p - Projektowany".</summary>
    public class GES_StatusConverter : EnumConverter
    {
        /// <summary>
        /// Status lookup table; istniejacy is also the default that the wrapper's Status getter
        /// returns when there is no GESUT object.
        /// </summary>
        private static readonly Dictionary<GES_Status, (string Znak, string Opis)> descriptions =
            new Dictionary<GES_Status, (string, string)>
            {
                { GES_Status.istniejacy, ("i", "Istniejący") },
                { GES_Status.projektowany, ("p", "Projektowany") }
            };

        public GES_StatusConverter(Type type) : base(type) { }

        public override object ConvertTo(ITypeDescriptorContext? context,
            System.Globalization.CultureInfo? culture, object? value, Type? destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value == null) return string.Empty;
                if (value is GES_Status status)
                    return Get(status);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object? ConvertFrom(ITypeDescriptorContext? context,
            System.Globalization.CultureInfo? culture, object? value)
        {
            if (value is string stringValue)
            {
                if (string.IsNullOrWhiteSpace(stringValue)) return (GES_Status?)null;

                // Najpierw pełny tekst: "i - Istniejący"
                foreach (var kvp in descriptions)
                {
                    // The full-text pass runs before the letter pass, so a full-text match always
                    // wins over a letter match from an earlier entry. With the current data, no
                    // string is both, so "i" and "i - Istniejący" both give istniejacy.
                    if (Get(kvp.Key) == stringValue)
                        return kvp.Key;
                }

                // Tylko znak: "i"
                foreach (var kvp in descriptions)
                {
                    // The letter match is case-sensitive: "I" is not matched here and goes on to
                    // the base converter.
                    if (kvp.Value.Znak == stringValue)
                        return kvp.Key;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext? context, Type? sourceType)
        {
            if (sourceType == typeof(string)) return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext? context) => true;
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext? context) => true;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext? context)
        {
            // This list has no null entry and uses non-nullable values, so the drop-down offers
            // only the two defined states.
            return new StandardValuesCollection(new List<GES_Status>
            {
                GES_Status.istniejacy,
                GES_Status.projektowany
            });
        }

        internal static string Get(GES_Status status)
        {
            if (!descriptions.ContainsKey(status)) return status.ToString();
            return $"{descriptions[status].Znak} - {descriptions[status].Opis}";
        }

        internal static string GetZnak(GES_Status status)
        {
            if (!descriptions.ContainsKey(status)) return status.ToString();
            return descriptions[status].Znak;
        }

        /// <summary>
        /// Returns the description alone, for example "Projektowany" without the letter prefix.
        /// </summary>
        internal static string GetOpis(GES_Status status)
        {
            if (!descriptions.ContainsKey(status)) return status.ToString();
            return descriptions[status].Opis;
        }
    }

    /// <summary>Konwerter enuma GES_Eksploatacja: wyświetla "c - Czynny" / "n - Nieczynny".</summary>
    public class GES_EksploatacjaConverter : EnumConverter
    {
        /// <summary>
        /// Lookup table for the operating state; the wrapper's Eksploatacja property is nullable,
        /// so a value can also be absent altogether.
        /// </summary>
        private static readonly Dictionary<GES_Eksploatacja, (string Znak, string Opis)> descriptions =
            new Dictionary<GES_Eksploatacja, (string, string)>
            {
                { GES_Eksploatacja.czynny, ("c", "Czynny") },
                { GES_Eksploatacja.nieczynny, ("n", "Nieczynny") }
            };

        public GES_EksploatacjaConverter(Type type) : base(type) { }

        public override object ConvertTo(ITypeDescriptorContext? context,
            System.Globalization.CultureInfo? culture, object? value, Type? destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value == null) return string.Empty;
                if (value is GES_Eksploatacja eksploatacja)
                    return Get(eksploatacja);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object? ConvertFrom(ITypeDescriptorContext? context,
            System.Globalization.CultureInfo? culture, object? value)
        {
            if (value is string stringValue)
            {
                // Blank text gives a null GES_Eksploatacja?, which clears the nullable wrapper
                // property.
                if (string.IsNullOrWhiteSpace(stringValue)) return (GES_Eksploatacja?)null;

                // Najpierw pełny tekst: "c - Czynny"
                foreach (var kvp in descriptions)
                {
                    // Full text is checked first, for example "n - Nieczynny" gives nieczynny;
                    // bare letters are checked in the second pass below.
                    if (Get(kvp.Key) == stringValue)
                        return kvp.Key;
                }

                // Tylko znak: "c"
                foreach (var kvp in descriptions)
                {
                    if (kvp.Value.Znak == stringValue)
                        return kvp.Key;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext? context, Type? sourceType)
        {
            if (sourceType == typeof(string)) return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext? context) => true;
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext? context) => true;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext? context)
        {
            // The null entry corresponds to the nullable Eksploatacja property and displays as
            // empty text.
            return new StandardValuesCollection(new List<GES_Eksploatacja?>
            {
                null, // Opcjonalne
                GES_Eksploatacja.czynny,
                GES_Eksploatacja.nieczynny
            });
        }

        internal static string Get(GES_Eksploatacja eksploatacja)
        {
            if (!descriptions.ContainsKey(eksploatacja)) return eksploatacja.ToString();
            return $"{descriptions[eksploatacja].Znak} - {descriptions[eksploatacja].Opis}";
        }

        internal static string GetZnak(GES_Eksploatacja eksploatacja)
        {
            if (!descriptions.ContainsKey(eksploatacja)) return eksploatacja.ToString();
            return descriptions[eksploatacja].Znak;
        }

        /// <summary>
        /// For example, czynny gives "Czynny"; a value missing from the table gives its enum name.
        /// </summary>
        internal static string GetOpis(GES_Eksploatacja eksploatacja)
        {
            if (!descriptions.ContainsKey(eksploatacja)) return eksploatacja.ToString();
            return descriptions[eksploatacja].Opis;
        }
    }

    /// <summary>Konwerter enuma GES_Zrodlo: wyświetla "O - Pomiar bezpośredni" itp.</summary>
    public class GES_ZrodloConverter : EnumConverter
    {
        /// <summary>
        /// Nine sources, each keyed by an upper-case letter; nieokreslone ("X") serves as the
        /// default both for blank input and in the wrapper's getter.
        /// </summary>
        private static readonly Dictionary<GES_Zrodlo, (string Znak, string Opis)> descriptions =
            new Dictionary<GES_Zrodlo, (string, string)>
            {
                { GES_Zrodlo.pomiarBezposredni,           ("O", "Pomiar bezpośredni") },
                { GES_Zrodlo.pomiarAparatura,             ("A", "Pomiar aparaturą") },
                { GES_Zrodlo.Wektoryzacja,                ("D", "Wektoryzacja") },
                { GES_Zrodlo.pomiarFotogrametryczny,      ("F", "Pomiar fotogrametryczny") },
                { GES_Zrodlo.pomiarBezposredniDoSzczegTeren, ("M", "Pomiar bezpośredni do szczeg. terenu") },
                { GES_Zrodlo.daneBranzowe,                ("B", "Dane branżowe") },
                { GES_Zrodlo.dokumentacjaZNarady,         ("K", "Dokumentacja z narady") },
                { GES_Zrodlo.inne,                        ("I", "Inne") },
                { GES_Zrodlo.nieokreslone,                ("X", "Nieokreślone") }
            };

        public GES_ZrodloConverter(Type type) : base(type) { }

        public override object ConvertTo(ITypeDescriptorContext? context,
            System.Globalization.CultureInfo? culture, object? value, Type? destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value == null) return string.Empty;
                if (value is GES_Zrodlo zrodlo)
                    return Get(zrodlo);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object? ConvertFrom(ITypeDescriptorContext? context,
            System.Globalization.CultureInfo? culture, object? value)
        {
            if (value is string stringValue)
            {
                // Unlike the other converters, blank text maps to nieokreslone rather than null,
                // because the Zrodlo property is non-nullable.
                if (string.IsNullOrWhiteSpace(stringValue)) return GES_Zrodlo.nieokreslone;

                // Najpierw pełny tekst: "O - Pomiar bezpośredni"
                foreach (var kvp in descriptions)
                {
                    // Matching runs in three stages: exact full text, then the letter ignoring
                    // case, then Enum.TryParse with ignoreCase. For example, "A - Pomiar
                    // aparaturą", "A", "a" and "pomiaraparatura" all give pomiarAparatura.
                    // Enum.TryParse also succeeds on any numeric string, including numbers that
                    // match no member.
                    if (Get(kvp.Key) == stringValue)
                        return kvp.Key;
                }

                // Tylko znak, bez rozróżniania wielkości liter: "O"
                foreach (var kvp in descriptions)
                {
                    // Case-insensitive letter match: "o" and "O" both give pomiarBezposredni.
                    if (kvp.Value.Znak.Equals(stringValue, StringComparison.OrdinalIgnoreCase))
                        return kvp.Key;
                }

                // Nazwa lub wartość liczbowa enuma
                if (Enum.TryParse<GES_Zrodlo>(stringValue, true, out var numValue))
                    return numValue;
            }
            // Reached for non-string input, or for text that none of the three stages matched.
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext? context, Type? sourceType)
        {
            if (sourceType == typeof(string)) return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext? context) => true;
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext? context) => true;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext? context)
        {
            // No null entry: an unknown source is picked as nieokreslone, which is last in the
            // list.
            return new StandardValuesCollection(new List<GES_Zrodlo>
            {
                GES_Zrodlo.pomiarBezposredni,
                GES_Zrodlo.pomiarAparatura,
                GES_Zrodlo.Wektoryzacja,
                GES_Zrodlo.pomiarFotogrametryczny,
                GES_Zrodlo.pomiarBezposredniDoSzczegTeren,
                GES_Zrodlo.daneBranzowe,
                GES_Zrodlo.dokumentacjaZNarady,
                GES_Zrodlo.inne,
                GES_Zrodlo.nieokreslone
            });
        }

        /// <summary>
        /// For example, daneBranzowe becomes "B - Dane branżowe".
        /// </summary>
        internal static string Get(GES_Zrodlo zrodlo)
        {
            if (!descriptions.ContainsKey(zrodlo)) return zrodlo.ToString();
            return $"{descriptions[zrodlo].Znak} - {descriptions[zrodlo].Opis}";
        }

        internal static string GetZnak(GES_Zrodlo zrodlo)
        {
            if (!descriptions.ContainsKey(zrodlo)) return zrodlo.ToString();
            return descriptions[zrodlo].Znak;
        }

        internal static string GetOpis(GES_Zrodlo zrodlo)
        {
            if (!descriptions.ContainsKey(zrodlo)) return zrodlo.ToString();
            return descriptions[zrodlo].Opis;
        }
    }
}
