/*
 * Exposes a telecommunication-network device feature to property editors and converts its
 * device-kind enum to and from "code - description" text. The wrapper reads and writes through the
 * inherited _obiekt cast to GES_UrzadzeniaSiecTelekomunikacyjna, and calls Update after a change.
 * It builds its labels from the converter's GetOpis plus the shape code from
 * GES_KsztaltUrzadzConverter. The converter follows the same table-driven pattern as
 * GES_RodzajUrzadzKanalConverter, with its own four-entry table.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BDOT500.GUI.Views
{
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GES_UrzadzeniaSiecTelekomunikacyjnaWrapper : GES_UrzadzenieZwiazaneZPrzewodamiWrapper
    {
        /// <summary>
        /// The as-cast is recomputed on each access, so it is null whenever _obiekt is not of this
        /// device type.
        /// </summary>
        private GES_UrzadzeniaSiecTelekomunikacyjna urzadzenieTelekom => _obiekt as GES_UrzadzeniaSiecTelekomunikacyjna;

        public GES_UrzadzeniaSiecTelekomunikacyjnaWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) { }

        [Category("Urządzenie sieć telekomunikacyjna")]
        [DisplayName("Rodzaj urządzenia")]
        [Description("Rodzaj urządzenia sieci telekomunikacyjnej")]
        [TypeConverter(typeof(GES_RodzajUrzadzTelekomConverter))]
        public GES_RodzajUrzadzTelekom RodzajUrzadzenia
        {
            get => urzadzenieTelekom.rodzajUrzadzenia;
            set
            {
                // The new kind is stored on the wrapped object first, then that same object is
                // passed to the inherited Update. A dropdown choice arrives here already converted
                // by GES_RodzajUrzadzTelekomConverter.
                urzadzenieTelekom.rodzajUrzadzenia = value;
                Update(urzadzenieTelekom);
            }
        }

        /// <summary>
        /// Combines the description with an optional shape code. For example,
        /// wiezaTelekomunikacyjna with no shape gives "Urządzenie telekomunikacyjne: Wieża
        /// telekomunikacyjna", and a set shape appends " | " and its code. The shape is read
        /// through the base class's urzadzenie cast.
        /// </summary>
        public override string ToString() => $"Urządzenie telekomunikacyjne: {GES_RodzajUrzadzTelekomConverter.GetOpis(urzadzenieTelekom.rodzajUrzadzenia)}{(urzadzenie.ksztaltUrzadzenia.HasValue ? " | " + GES_KsztaltUrzadzConverter.GetZnak(urzadzenie.ksztaltUrzadzenia.Value) : "")}";
        public override string GetDisplayName() => GES_RodzajUrzadzTelekomConverter.GetOpis(urzadzenieTelekom.rodzajUrzadzenia);
        public override string GetDescription() => "Urządzenie sieć telekomunikacyjna";
        /// <summary>
        /// Browsable(false) keeps this override out of the grid while it still returns the fixed
        /// section name.
        /// </summary>
        [Browsable(false)]
        public override string Category => "Urządzenie sieć telekomunikacyjna";
    }

    public class GES_RodzajUrzadzTelekomConverter : EnumConverter
    {
        /// <summary>
        /// Holds four entries. For example, "s - Szafa telekomunikacyjna/kontener" round-trips to
        /// szafaTelekomunikacyjnaKontener through ConvertTo and ConvertFrom.
        /// </summary>
        private static Dictionary<GES_RodzajUrzadzTelekom, (string znak, string opis)> descriptions = new Dictionary<GES_RodzajUrzadzTelekom, (string, string)>
        {
            { GES_RodzajUrzadzTelekom.urzadzenieTechniczne, ("u", "Urządzenie techniczne") },
            { GES_RodzajUrzadzTelekom.szafaTelekomunikacyjnaKontener, ("s", "Szafa telekomunikacyjna/kontener") },
            { GES_RodzajUrzadzTelekom.wiezaTelekomunikacyjna, ("w", "Wieża telekomunikacyjna") },
            { GES_RodzajUrzadzTelekom.slupekTelekomunikacyjny, ("k", "Słupek telekomunikacyjny") }
        };

        public GES_RodzajUrzadzTelekomConverter(Type type) : base(type) { }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value == null) return string.Empty;
                if (value is GES_RodzajUrzadzTelekom rodzaj) return Get(rodzaj);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string text)
            {
                // Blank text resolves to urzadzenieTechniczne. Other text is matched first as full
                // display text, then as a letter ignoring case ("K" gives
                // slupekTelekomunikacyjny), then as a member name.
                if (string.IsNullOrWhiteSpace(text)) return GES_RodzajUrzadzTelekom.urzadzenieTechniczne;
                foreach (var kvp in descriptions) if (Get(kvp.Key) == text) return kvp.Key;
                foreach (var kvp in descriptions) if (kvp.Value.znak.Equals(text, StringComparison.OrdinalIgnoreCase)) return kvp.Key;
                if (Enum.TryParse<GES_RodzajUrzadzTelekom>(text, true, out var result)) return result;
            }
            // Other input types and unmatched text are left to EnumConverter.
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;
        /// <summary>
        /// Only the four listed values can be chosen, and this list repeats the table's keys.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;
        
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new List<GES_RodzajUrzadzTelekom>
            {
                GES_RodzajUrzadzTelekom.urzadzenieTechniczne,
                GES_RodzajUrzadzTelekom.szafaTelekomunikacyjnaKontener,
                GES_RodzajUrzadzTelekom.wiezaTelekomunikacyjna,
                GES_RodzajUrzadzTelekom.slupekTelekomunikacyjny
            });
        }

        /// <summary>
        /// For a value not in the table, all three helpers fall back to its member name.
        /// </summary>
        internal static string Get(GES_RodzajUrzadzTelekom rodzaj) => descriptions.TryGetValue(rodzaj, out var desc) ? $"{desc.znak} - {desc.opis}" : rodzaj.ToString();
        internal static string GetZnak(GES_RodzajUrzadzTelekom rodzaj) => descriptions.TryGetValue(rodzaj, out var desc) ? desc.znak : rodzaj.ToString();
        internal static string GetOpis(GES_RodzajUrzadzTelekom rodzaj) => descriptions.TryGetValue(rodzaj, out var desc) ? desc.opis : rodzaj.ToString();
    }
}
