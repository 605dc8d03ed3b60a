/*
 * Presents a water-supply-network device feature to property editors and converts its device-kind
 * enum to "code - description" text. The wrapper casts the inherited _obiekt to
 * GES_UrzadzeniaSiecWodociagowa on each access. Its device-kind property has only a getter, so it
 * can be shown but not set through the grid, and nothing here calls Update. Labels come from the
 * converter's GetOpis, with the shape code from GES_KsztaltUrzadzConverter appended. The converter
 * uses a seven-entry table with the same three-step text matching as the other device-kind
 * converters.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BDOT500.GUI.Views
{
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GES_UrzadzeniaSiecWodociagowaWrapper : GES_UrzadzenieZwiazaneZPrzewodamiWrapper
    {
        /// <summary>
        /// The as-cast is evaluated on each access and is null when _obiekt holds another type.
        /// </summary>
        private GES_UrzadzeniaSiecWodociagowa urzadzenieWod => _obiekt as GES_UrzadzeniaSiecWodociagowa;

        public GES_UrzadzeniaSiecWodociagowaWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) { }

        [Category("Urządzenie sieć wodociągowa")]
        [DisplayName("Rodzaj urządzenia")]
        [Description("Rodzaj urządzenia sieci wodociągowej")]
        [TypeConverter(typeof(GES_RodzajUrzadzWodConverter))]
        public GES_RodzajUrzadzWod RodzajUrzadzenia
        {
            // With only a getter, editors treat the property as read-only, while the converter
            // still formats the value as "code - description".
            get => urzadzenieWod.rodzajUrzadzenia;
        }

        /// <summary>
        /// For example, hydrant with no shape gives "Urządzenie wodociągowe: Hydrant", and a set
        /// shape adds " | " and the shape's code.
        /// </summary>
        public override string ToString() => $"Urządzenie wodociągowe: {GES_RodzajUrzadzWodConverter.GetOpis(urzadzenieWod.rodzajUrzadzenia)}{(urzadzenie.ksztaltUrzadzenia.HasValue ? " | " + GES_KsztaltUrzadzConverter.GetZnak(urzadzenie.ksztaltUrzadzenia.Value) : "")}";
        public override string GetDisplayName() => GES_RodzajUrzadzWodConverter.GetOpis(urzadzenieWod.rodzajUrzadzenia);
        public override string GetDescription() => "Urządzenie sieć wodociągowa";
        /// <summary>
        /// Browsable(false) hides this override from the grid while it still returns the section
        /// name.
        /// </summary>
        [Browsable(false)]
        public override string Category => "Urządzenie sieć wodociągowa";
    }

    public class GES_RodzajUrzadzWodConverter : EnumConverter
    {
        /// <summary>
        /// Seven entries keyed by kind. Letters must be unique for ConvertFrom's letter lookup to
        /// stay unambiguous: "s" is studniaZwykla and "g" is studniaGlebinowa.
        /// </summary>
        private static Dictionary<GES_RodzajUrzadzWod, (string znak, string opis)> descriptions = new Dictionary<GES_RodzajUrzadzWod, (string, string)>
        {
            { GES_RodzajUrzadzWod.urzadzenieTechniczne, ("u", "Urządzenie techniczne") },
            { GES_RodzajUrzadzWod.zasuwaZawor, ("w", "Zasuwa/zawór") },
            { GES_RodzajUrzadzWod.hydrofonia, ("r", "Hydrofonia") },
            { GES_RodzajUrzadzWod.hydrant, ("h", "Hydrant") },
            { GES_RodzajUrzadzWod.zdrojUliczny, ("d", "Zdrój uliczny") },
            { GES_RodzajUrzadzWod.studniaZwykla, ("s", "Studnia zwykła") },
            { GES_RodzajUrzadzWod.studniaGlebinowa, ("g", "Studnia głębinowa") }
        };

        public GES_RodzajUrzadzWodConverter(Type type) : base(type) { }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // Null becomes empty text, and a kind is formatted by Get, for example
                // zdrojUliczny becomes "d - Zdrój uliczny".
                if (value == null) return string.Empty;
                if (value is GES_RodzajUrzadzWod rodzaj) return Get(rodzaj);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string text)
            {
                // Blank text defaults to urzadzenieTechniczne. Other text is matched as full
                // display text, then as a letter ignoring case ("H" gives hydrant), then as a
                // member name ignoring case.
                if (string.IsNullOrWhiteSpace(text)) return GES_RodzajUrzadzWod.urzadzenieTechniczne;
                foreach (var kvp in descriptions) if (Get(kvp.Key) == text) return kvp.Key;
                foreach (var kvp in descriptions) if (kvp.Value.znak.Equals(text, StringComparison.OrdinalIgnoreCase)) return kvp.Key;
                if (Enum.TryParse<GES_RodzajUrzadzWod>(text, true, out var result)) return result;
            }
            // Non-string input and unmatched text go to EnumConverter.
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;
        /// <summary>
        /// The dropdown is limited to the seven listed kinds, in this order.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;
        
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new List<GES_RodzajUrzadzWod>
            {
                GES_RodzajUrzadzWod.urzadzenieTechniczne,
                GES_RodzajUrzadzWod.zasuwaZawor,
                GES_RodzajUrzadzWod.hydrofonia,
                GES_RodzajUrzadzWod.hydrant,
                GES_RodzajUrzadzWod.zdrojUliczny,
                GES_RodzajUrzadzWod.studniaZwykla,
                GES_RodzajUrzadzWod.studniaGlebinowa
            });
        }

        /// <summary>
        /// The helpers fall back to the member name for a kind not in the table.
        /// </summary>
        internal static string Get(GES_RodzajUrzadzWod rodzaj) => descriptions.TryGetValue(rodzaj, out var desc) ? $"{desc.znak} - {desc.opis}" : rodzaj.ToString();
        internal static string GetZnak(GES_RodzajUrzadzWod rodzaj) => descriptions.TryGetValue(rodzaj, out var desc) ? desc.znak : rodzaj.ToString();
        internal static string GetOpis(GES_RodzajUrzadzWod rodzaj) => descriptions.TryGetValue(rodzaj, out var desc) ? desc.opis : rodzaj.ToString();
    }
}
