/*
 * Supplies PropertyGrid editing for gas lines, together with the converter for their pressure enum
 * GES_TypSUGP. The converter renders each pressure as "znak - opis" from its dictionary. It
 * accepts back that full text, the bare znak or the member name, and offers null plus four
 * pressures in a closed drop-down. The wrapper's TypPrzewodu uses that converter. TypPrzewodu and
 * Srednica write straight into the wrapped object and then call the base Update, while ToString
 * and GetDisplayName reuse the converter's GetZnak and GetOpis.
 */
using BDOT500.DataModel.GESUT;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Typ ciśnienia przewodu gazowego
    /// </summary>
    public class GES_TypSUGPConverter : EnumConverter
    {
        public GES_TypSUGPConverter(Type type) : base(type)
        {

        }
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Null maps to an empty string, the text shown for the null drop-down entry;
            // ConvertFrom maps blank text back to null.
            if (destinationType == typeof(string))
            {
                if (value == null)
                    return string.Empty;

                // For example, podwyzszonegoSredniegoCisnienia gives "p - Podwyższonego średniego
                // ciśnienia"; other values fall through to EnumConverter.
                if (value is GES_TypSUGP typurzadz)
                    return Get(typurzadz);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Tries exact full text first, then the znak ignoring case, then the member name
            // ignoring case; e.g. "S" skips the first loop and yields sredniegoCisnienia.
            if (value is string stringValue)
            {
                if (string.IsNullOrWhiteSpace(stringValue))
                    return null;

                // Sprawdź pełny tekst: "w - Wysokiego ciśnienia"
                foreach (var kvp in descriptions)
                {
                    if (Get(kvp.Key) == stringValue)
                        return kvp.Key;
                }

                // Sprawdź jako sam znak: "w", "p", "s", "n"
                foreach (var kvp in descriptions)
                {
                    // The first match wins, so the codes w, p, s and n must stay distinct.
                    if (kvp.Value.znak.Equals(stringValue, StringComparison.OrdinalIgnoreCase))
                        return kvp.Key;
                }

                // Accepts member names such as "niskiegoCisnienia" in any letter case.
                if (Enum.TryParse<GES_TypSUGP>(stringValue, true, out var result))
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
        /// Together with the exclusive flag below, this makes the grid show a closed drop-down
        /// built from GetStandardValues.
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
            // null lets the user clear the pressure; entries appear in the drop-down in this
            // order.
            var values = new List<GES_TypSUGP?>
            {
                null,
                GES_TypSUGP.wysokiegoCisnienia,
                GES_TypSUGP.podwyzszonegoSredniegoCisnienia,
                GES_TypSUGP.sredniegoCisnienia,
                GES_TypSUGP.niskiegoCisnienia
            };

            return new TypeConverter.StandardValuesCollection(values);
        }

        // Słownik polskich opisów dla typów ciśnienia gazu
        private static Dictionary<GES_TypSUGP, (string znak, string opis)> descriptions = new Dictionary<GES_TypSUGP, (string, string)>
        {
            { GES_TypSUGP.wysokiegoCisnienia, ("w", "Wysokiego ciśnienia") },
            { GES_TypSUGP.podwyzszonegoSredniegoCisnienia, ("p", "Podwyższonego średniego ciśnienia") },
            { GES_TypSUGP.sredniegoCisnienia, ("s", "Średniego ciśnienia") },
            { GES_TypSUGP.niskiegoCisnienia, ("n", "Niskiego ciśnienia") }
        };

        /// <summary>
        /// Unmapped values return the member name rather than reaching the indexer's missing-key
        /// exception.
        /// </summary>
        internal static string Get(GES_TypSUGP typ)
        {
            if (!descriptions.ContainsKey(typ))
                return typ.ToString();
            var desc = descriptions[typ];
            return $"{desc.znak} - {desc.opis}";
        }
        internal static string GetZnak(GES_TypSUGP typ)
        {
            if (!descriptions.ContainsKey(typ))
                return typ.ToString();
            return descriptions[typ].znak;
        }
        internal static string GetOpis(GES_TypSUGP typ)
        {
            if (!descriptions.ContainsKey(typ))
                return typ.ToString();
            return descriptions[typ].opis;
        }
    }

    /// <summary>
    /// Wrapper dla GES_PrzewodGazowy z właściwościami wyświetlanymi w PropertyGrid
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GES_PrzewodGazowyWrapper : GES_PrzewodWrapper
    {
        /// <summary>
        /// All wrapper members read through this cast; a wrapped object of another type makes it
        /// null, and those reads then throw.
        /// </summary>
        private GES_PrzewodGazowy przewodGazowy => _obiekt as GES_PrzewodGazowy;

        /// <summary>
        /// Konstruktor wrapper dla GES_PrzewodGazowy
        /// </summary>
        /// <param name="feature">Obiekt GES_PrzewodGazowy</param>
        public GES_PrzewodGazowyWrapper(KeyValuePair<string, BDOT500.DataModel.FeatureBase> feature) : base(feature)
        {
        }

        #region Właściwości gazowe

        /// <summary>
        /// The converter attribute gives this property its "znak - opis" text and its closed
        /// drop-down in the grid.
        /// </summary>
        [Category("Przewód gazowy")]
        [DisplayName("Typ przewodu")]
        [Description("Typ przewodu gazowego (ciśnienie)")]
        [TypeConverter(typeof(GES_TypSUGPConverter))]
        public GES_TypSUGP? TypPrzewodu
        {
            get => przewodGazowy.typPrzewodu;
            // Writes into the wrapped object, so the getter sees the new value at once, then hands
            // the object to the base Update.
            set
            {
                przewodGazowy.typPrzewodu = value;
                Update(przewodGazowy);
            }
        }

        /// <summary>
        /// Null means no diameter: ToString then shows "Ø?", and GetDisplayName leaves the size
        /// out.
        /// </summary>
        [Category("Przewód gazowy")]
        [DisplayName("Średnica [mm]")]
        [Description("Średnica przewodu w milimetrach")]
        public int? Srednica
        {
            get => przewodGazowy.srednica;
            set
            {
                przewodGazowy.srednica = value;
                Update(przewodGazowy);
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
            // For example, niskiegoCisnienia with 110 mm and no funkcja or przebieg gives "Przewód
            // gazowy: n | Ø110mm | ".
            string cisnienie = przewodGazowy.typPrzewodu.HasValue
                ? GES_TypSUGPConverter.GetZnak(przewodGazowy.typPrzewodu.Value)
                : "?";
            string srednica = przewodGazowy.srednica.HasValue
                ? $"Ø{przewodGazowy.srednica}mm"
                : "Ø?";
            string funkcja = przewod.funkcja.HasValue ? GES_FunkcjaConverter.GetZnak(przewod.funkcja.Value) : "";
            string przebieg = przewod.przebieg.HasValue ? GES_PrzebiegConverter.GetZnak(przewod.przebieg.Value) : "";
            return $"Przewód gazowy: {cisnienie} | {srednica} | {funkcja}{przebieg}";
        }

        /// <summary>
        /// Zwraca nazwę wyświetlaną w PropertyGrid
        /// </summary>
        /// <returns>Nazwa obiektu</returns>
        public override string GetDisplayName()
        {
            // Uses the long label and appends the diameter without a unit, e.g. "Niskiego
            // ciśnienia Ø110"; an unset type falls back to the generic label, still followed by
            // any diameter.
            string typOpis = przewodGazowy.typPrzewodu.HasValue
                ? GES_TypSUGPConverter.GetOpis(przewodGazowy.typPrzewodu.Value)
                : "Przewód gazowy";
            string wymiary = przewodGazowy.srednica.HasValue
                ? $" Ø{przewodGazowy.srednica}"
                : "";
            return typOpis + wymiary;
        }

        /// <summary>
        /// Zwraca opis typu przewodu
        /// </summary>
        /// <returns>Opis typu przewodu</returns>
        public override string GetDescription()
        {
            // Fixed text that does not depend on the line's values.
            return "Przewód gazowy";
        }

        /// <summary>
        /// Kategoria obiektu
        /// </summary>
        [Browsable(false)]
        public override string Category => "Przewód gazowy";
        #endregion
    }
}
