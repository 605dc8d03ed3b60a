/*
 * Supplies PropertyGrid editing for sewer lines, along with two string converters: one for the
 * sewer type GES_TypSUKP and one for the flow kind GES_RodzajKanalizacji. Both converters work
 * alike. Values render as "znak - opis" from a static dictionary, and text is read back as full
 * text, bare znak or member name, with null offered first in a closed drop-down. The wrapper's
 * five properties write straight into the wrapped object and then call the base Update. ToString
 * and GetDisplayName combine the converters' codes and labels with GetWymiaryDisplay, which picks
 * either a diameter or a rectangular size.
 */
using BDOT500.DataModel.GESUT;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Konwerter dla typu przewodu kanalizacyjnego
    /// </summary>
    public class GES_TypSUKPConverter : EnumConverter
    {
        public GES_TypSUKPConverter(Type type) : base(type)
        {

        }
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Null becomes "", matching the blank null entry in the drop-down; ConvertFrom turns
            // blank text back into null.
            if (destinationType == typeof(string))
            {
                if (value == null)
                    return string.Empty;

                // For example, ogolnosplawny gives "o - Ogólnospławny"; other values fall through
                // to EnumConverter.
                if (value is GES_TypSUKP typurzadz)
                    return Get(typurzadz);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Matching runs from strict to loose: exact full text, then the znak ignoring case,
            // then the member name ignoring case. For example, "D" returns deszczowy from the
            // second loop.
            if (value is string stringValue)
            {
                if (string.IsNullOrWhiteSpace(stringValue))
                    return null;

                // Sprawdź pełny tekst: "o - Ogólnospławny"
                foreach (var kvp in descriptions)
                {
                    if (Get(kvp.Key) == stringValue)
                        return kvp.Key;
                }

                // Sprawdź jako sam znak: "o", "d", "s"
                foreach (var kvp in descriptions)
                {
                    // Returns the first hit, so the five codes o, d, s, p and l must stay
                    // distinct.
                    if (kvp.Value.znak.Equals(stringValue, StringComparison.OrdinalIgnoreCase))
                        return kvp.Key;
                }

                // Member names such as "sanitarny" match in any letter case.
                if (Enum.TryParse<GES_TypSUKP>(stringValue, true, out var result))
                    return result;
            }
            // Anything unmatched is handled by EnumConverter.
            return base.ConvertFrom(context, culture, value);
        }
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Declaring string support lets the grid send edited text to ConvertFrom.
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Exclusive limits the grid to the listed values, with no free text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The drop-down follows this list order, with sanitarny before deszczowy, not the
            // dictionary order; null lets the user clear the type.
            var values = new List<GES_TypSUKP?>
            {
                null,
                GES_TypSUKP.ogolnosplawny,
                GES_TypSUKP.sanitarny,
                GES_TypSUKP.deszczowy,
                GES_TypSUKP.przemyslowy,
                GES_TypSUKP.lokalny
            };

            return new TypeConverter.StandardValuesCollection(values);
        }

        // Słownik polskich opisów dla typów przewodu kanalizacyjnego
        private static Dictionary<GES_TypSUKP, (string znak, string opis)> descriptions = new Dictionary<GES_TypSUKP, (string, string)>
        {
            { GES_TypSUKP.ogolnosplawny, ("o", "Ogólnospławny") },
            { GES_TypSUKP.deszczowy, ("d", "Deszczowy") },
            { GES_TypSUKP.sanitarny, ("s", "Sanitarny") },
            { GES_TypSUKP.przemyslowy, ("p", "Przemysłowy") },
            { GES_TypSUKP.lokalny, ("l", "Lokalny") },
        };

        /// <summary>
        /// Unmapped values fall back to the member name instead of a missing-key exception.
        /// </summary>
        internal static string Get(GES_TypSUKP typ)
        {
            if (!descriptions.ContainsKey(typ))
                return typ.ToString();
            var desc = descriptions[typ];
            return $"{desc.znak} - {desc.opis}";
        }
        /// <summary>
        /// Short code used in the wrapper's ToString; it has the same fallback as Get.
        /// </summary>
        internal static string GetZnak(GES_TypSUKP typ)
        {
            if (!descriptions.ContainsKey(typ))
                return typ.ToString();
            return descriptions[typ].znak;
        }
        /// <summary>
        /// Long label used by the wrapper's GetDisplayName; it has the same fallback as Get.
        /// </summary>
        internal static string GetOpis(GES_TypSUKP typ)
        {
            if (!descriptions.ContainsKey(typ))
                return typ.ToString();
            return descriptions[typ].opis;
        }
    }


    /// <summary>
    /// Wrapper dla GES_PrzewodKanalizacyjny z właściwościami wyświetlanymi w PropertyGrid
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GES_PrzewodKanalizacyjnyWrapper : GES_PrzewodWrapper
    {
        /// <summary>
        /// Every wrapper member reads through this cast; if the wrapped object is of another type,
        /// the cast gives null and those reads throw.
        /// </summary>
        private GES_PrzewodKanalizacyjny przewodKan => _obiekt as GES_PrzewodKanalizacyjny;

        /// <summary>
        /// Konstruktor wrapper dla GES_PrzewodKanalizacyjny
        /// </summary>
        /// <param name="feature">Obiekt GES_PrzewodKanalizacyjny</param>
        public GES_PrzewodKanalizacyjnyWrapper(KeyValuePair<string, BDOT500.DataModel.FeatureBase> feature) : base(feature)
        {
        }

        #region Właściwości kanalizacyjne

        /// <summary>
        /// The converter attribute gives this property its "znak - opis" text and its closed
        /// drop-down.
        /// </summary>
        [Category("Przewód kanalizacyjny")]
        [DisplayName("Typ przewodu")]
        [Description("Typ przewodu kanalizacyjnego")]
        [TypeConverter(typeof(GES_TypSUKPConverter))]
        public GES_TypSUKP? TypPrzewodu
        {
            get => przewodKan.typPrzewodu;
            // Sets the wrapped object's field directly, so the getter reflects the change at once,
            // then passes the object to the base Update.
            set
            {
                przewodKan.typPrzewodu = value;
                Update(przewodKan);
            }
        }

        /// <summary>
        /// Uses the second converter in this file, which handles grawitacyjna and tloczna.
        /// </summary>
        [Category("Przewód kanalizacyjny")]
        [DisplayName("Rodzaj kanalizacji")]
        [Description("Rodzaj kanalizacji (grawitacyjna/tłoczna)")]
        [TypeConverter(typeof(GES_RodzajKanalizacjiConverter))]
        public GES_RodzajKanalizacji? Rodzaj
        {
            get => przewodKan.rodzaj;
            set
            {
                przewodKan.rodzaj = value;
                Update(przewodKan);
            }
        }

        /// <summary>
        /// A set diameter takes precedence in GetWymiaryDisplay, so the rectangular dimensions are
        /// not shown while it has a value.
        /// </summary>
        [Category("Przewód kanalizacyjny")]
        [DisplayName("Średnica [mm]")]
        [Description("Średnica przewodu w milimetrach (dla przewodów okrągłych)")]
        public int? Srednica
        {
            get => przewodKan.srednica;
            set
            {
                przewodKan.srednica = value;
                Update(przewodKan);
            }
        }

        /// <summary>
        /// Height: it is the second number in the "poziomy x pionowy" text, or appears alone as
        /// "h=…mm".
        /// </summary>
        [Category("Przewód kanalizacyjny")]
        [DisplayName("Wymiar pionowy [mm]")]
        [Description("Wymiar pionowy przewodu w milimetrach (dla przewodów prostokątnych)")]
        public int? WymiarPionowy
        {
            get => przewodKan.wymiarPionowy;
            set
            {
                przewodKan.wymiarPionowy = value;
                Update(przewodKan);
            }
        }

        /// <summary>
        /// Width: it is the first number in the size text, or appears alone as "w=…mm".
        /// </summary>
        [Category("Przewód kanalizacyjny")]
        [DisplayName("Wymiar poziomy [mm]")]
        [Description("Wymiar poziomy przewodu w milimetrach (dla przewodów prostokątnych)")]
        public int? WymiarPoziomy
        {
            get => przewodKan.wymiarPoziomy;
            set
            {
                przewodKan.wymiarPoziomy = value;
                Update(przewodKan);
            }
        }
        #endregion

        #region Implementacja metod z klasy bazowej

        /// <summary>
        /// Zwraca tekstową reprezentację obiektu
        /// </summary>
        /// <returns>Tekstowa reprezentacja obiektu</returns>
        public override string ToString()
        {
            // The type and rodzaj codes are joined without a separator, e.g. sanitarny with
            // grawitacyjna gives "sg"; an unset type shows "?", and an unset rodzaj shows nothing.
            string typ = przewodKan.typPrzewodu.HasValue
                ? GES_TypSUKPConverter.GetZnak(przewodKan.typPrzewodu.Value)
                : "?";
            string rodzaj = przewodKan.rodzaj.HasValue
               ? GES_RodzajKanalizacjiConverter.GetZnak(przewodKan.rodzaj.Value)
               : "";
            string wymiary = GetWymiaryDisplay();
            string funkcja = przewodKan.funkcja.HasValue ? GES_FunkcjaConverter.GetZnak(przewodKan.funkcja.Value) : "";
            string przebieg = przewodKan.przebieg.HasValue ? GES_PrzebiegConverter.GetZnak(przewodKan.przebieg.Value) : "";
            // For example, sanitarny, grawitacyjna and 300 mm, with no funkcja or przebieg, gives
            // "Przewód kanalizacyjny: sg | Ø300mm | "; with no size the middle segment stays
            // empty.
            return $"Przewód kanalizacyjny: {typ}{rodzaj} | {wymiary} | {funkcja}{przebieg}";
        }

        /// <summary>
        /// Zwraca nazwę wyświetlaną w PropertyGrid
        /// </summary>
        /// <returns>Nazwa obiektu</returns>
        public override string GetDisplayName()
        {
            // Uses the long label, or the generic text when the type is unset.
            string typOpis = przewodKan.typPrzewodu.HasValue
                ? GES_TypSUKPConverter.GetOpis(przewodKan.typPrzewodu.Value)
                : "Przewód kanalizacyjny";
            string wymiary = GetWymiaryDisplay();

            // The size is appended only when present, so no trailing space is left, e.g.
            // "Deszczowy 600x400mm".
            if (!string.IsNullOrEmpty(wymiary))
                return $"{typOpis} {wymiary}";
            return typOpis;
        }

        /// <summary>
        /// Zwraca opis typu przewodu
        /// </summary>
        /// <returns>Opis typu przewodu</returns>
        public override string GetDescription()
        {
            // Fixed text that does not depend on the line's values.
            return "Przewód kanalizacyjny";
        }

        /// <summary>
        /// Kategoria obiektu
        /// </summary>
        [Browsable(false)]
        public override string Category => "Przewód kanalizacyjny";
        #endregion

        #region Metody pomocnicze

        private string GetWymiaryDisplay()
        {
            // Checks in this order: diameter, then both dimensions, then either one alone, else
            // empty. For example, with srednica null, poziomy 600 and pionowy 400 it gives
            // "600x400mm"; with only pionowy 400 it gives "h=400mm".
            if (przewodKan.srednica.HasValue)
                return $"Ø{przewodKan.srednica}mm";
            if (przewodKan.wymiarPionowy.HasValue && przewodKan.wymiarPoziomy.HasValue)
                return $"{przewodKan.wymiarPoziomy}x{przewodKan.wymiarPionowy}mm";
            if (przewodKan.wymiarPionowy.HasValue)
                return $"h={przewodKan.wymiarPionowy}mm";
            if (przewodKan.wymiarPoziomy.HasValue)
                return $"w={przewodKan.wymiarPoziomy}mm";
            return "";
        }
        #endregion
    }

    /// <summary>
    /// Konwerter dla rodzaju kanalizacji
    /// </summary>
    public class GES_RodzajKanalizacjiConverter : EnumConverter
    {
        public GES_RodzajKanalizacjiConverter(Type type) : base(type)
        {

        }
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Null becomes "" here too, and ConvertFrom maps blank text back to null.
            if (destinationType == typeof(string))
            {
                if (value == null)
                    return string.Empty;

                // For example, tloczna gives "t - Tłoczna".
                if (value is GES_RodzajKanalizacji typurzadz)
                    return Get(typurzadz);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Tries full text first, then the code g or t in any case, then the member name.
            if (value is string stringValue)
            {
                if (string.IsNullOrWhiteSpace(stringValue))
                    return null;

                // Sprawdź pełny tekst: "g - Grawitacyjna"
                foreach (var kvp in descriptions)
                {
                    if (Get(kvp.Key) == stringValue)
                        return kvp.Key;
                }

                // Sprawdź jako sam znak: "g", "t"
                foreach (var kvp in descriptions)
                {
                    if (kvp.Value.znak.Equals(stringValue, StringComparison.OrdinalIgnoreCase))
                        return kvp.Key;
                }

                if (Enum.TryParse<GES_RodzajKanalizacji>(stringValue, true, out var result))
                    return result;
            }
            // Unmatched text and non-string input are handled by EnumConverter.
            return base.ConvertFrom(context, culture, value);
        }
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Supported and exclusive together give a closed drop-down of null, grawitacyjna and
        /// tloczna.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // null comes first so the user can clear the kind.
            var values = new List<GES_RodzajKanalizacji?>
            {
                null,
                GES_RodzajKanalizacji.grawitacyjna,
                GES_RodzajKanalizacji.tloczna
            };

            return new TypeConverter.StandardValuesCollection(values);
        }

        // Słownik polskich opisów dla rodzaju kanalizacji
        private static Dictionary<GES_RodzajKanalizacji, (string znak, string opis)> descriptions = new Dictionary<GES_RodzajKanalizacji, (string, string)>
        {
            { GES_RodzajKanalizacji.grawitacyjna, ("g", "Grawitacyjna") },
            { GES_RodzajKanalizacji.tloczna, ("t", "Tłoczna") },
        };

        /// <summary>
        /// Unmapped values return the member name instead of reaching the indexer's exception.
        /// </summary>
        internal static string Get(GES_RodzajKanalizacji rodzaj)
        {
            if (!descriptions.ContainsKey(rodzaj))
                return rodzaj.ToString();
            var desc = descriptions[rodzaj];
            return $"{desc.znak} - {desc.opis}";
        }
        /// <summary>
        /// Code that the wrapper's ToString places right after the type code.
        /// </summary>
        internal static string GetZnak(GES_RodzajKanalizacji rodzaj)
        {
            if (!descriptions.ContainsKey(rodzaj))
                return rodzaj.ToString();
            return descriptions[rodzaj].znak;
        }
        /// <summary>
        /// Same fallback as Get, returning only the label.
        /// </summary>
        internal static string GetOpis(GES_RodzajKanalizacji rodzaj)
        {
            if (!descriptions.ContainsKey(rodzaj))
                return rodzaj.ToString();
            return descriptions[rodzaj].opis;
        }
    }
}
