/*
 * Presents a special-network technical device feature to property editors and converts its
 * device-kind enum to and from "code - description" text. The wrapper casts the inherited _obiekt
 * to GES_UrzadzeniaTechniczneSieciSpecjalnej on each access. It stores edits to the device kind
 * and then passes the object to the inherited Update, and it builds labels from the converter's
 * GetOpis plus the shape code. The converter's table and its standard-value list each hold one
 * kind, urzadzenieTechniczne.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BDOT500.GUI.Views
{
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GES_UrzadzeniaTechniczneSieciSpecjalnejWrapper : GES_UrzadzenieZwiazaneZPrzewodamiWrapper
    {
        /// <summary>
        /// The as-cast is evaluated on each access and is null when _obiekt is another type.
        /// </summary>
        private GES_UrzadzeniaTechniczneSieciSpecjalnej urzadzenieSpecj => _obiekt as GES_UrzadzeniaTechniczneSieciSpecjalnej;

        public GES_UrzadzeniaTechniczneSieciSpecjalnejWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) { }

        [Category("Urządzenie sieć specjalna")]
        [DisplayName("Rodzaj urządzenia")]
        [Description("Rodzaj urządzenia sieci specjalnej")]
        [TypeConverter(typeof(GES_RodzajUrzadzSpecjConverter))]
        public GES_RodzajUrzadzSpecj RodzajUrzadzenia
        {
            get => urzadzenieSpecj.rodzajUrzadzenia;
            set
            {
                // Assigns first, then hands the same object to Update, in the same order as the
                // shape setter in the base wrapper.
                urzadzenieSpecj.rodzajUrzadzenia = value;
                Update(urzadzenieSpecj);
            }
        }

        /// <summary>
        /// With the single tabled kind and no shape, this gives "Urządzenie sieci specjalnej:
        /// Urządzenie techniczne", and a shape adds " | " and its code.
        /// </summary>
        public override string ToString() => $"Urządzenie sieci specjalnej: {GES_RodzajUrzadzSpecjConverter.GetOpis(urzadzenieSpecj.rodzajUrzadzenia)}{(urzadzenie.ksztaltUrzadzenia.HasValue ? " | " + GES_KsztaltUrzadzConverter.GetZnak(urzadzenie.ksztaltUrzadzenia.Value) : "")}";
        public override string GetDisplayName() => GES_RodzajUrzadzSpecjConverter.GetOpis(urzadzenieSpecj.rodzajUrzadzenia);
        public override string GetDescription() => "Urządzenie sieć specjalna";
        /// <summary>
        /// Browsable(false) keeps this override out of the grid.
        /// </summary>
        [Browsable(false)]
        public override string Category => "Urządzenie sieć specjalna";
    }

    public class GES_RodzajUrzadzSpecjConverter : EnumConverter
    {
        /// <summary>
        /// Holds only one entry, so any other member of GES_RodzajUrzadzSpecj is shown by its enum
        /// name and is accepted by ConvertFrom only by that name.
        /// </summary>
        private static Dictionary<GES_RodzajUrzadzSpecj, (string znak, string opis)> descriptions = new Dictionary<GES_RodzajUrzadzSpecj, (string, string)>
        {
            { GES_RodzajUrzadzSpecj.urzadzenieTechniczne, ("u", "Urządzenie techniczne") }
        };

        public GES_RodzajUrzadzSpecjConverter(Type type) : base(type) { }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value == null) return string.Empty;
                if (value is GES_RodzajUrzadzSpecj rodzaj) return Get(rodzaj);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string text)
            {
                // Blank text, "u - Urządzenie techniczne", "U" and the member name all resolve to
                // urzadzenieTechniczne.
                if (string.IsNullOrWhiteSpace(text)) return GES_RodzajUrzadzSpecj.urzadzenieTechniczne;
                foreach (var kvp in descriptions) if (Get(kvp.Key) == text) return kvp.Key;
                foreach (var kvp in descriptions) if (kvp.Value.znak.Equals(text, StringComparison.OrdinalIgnoreCase)) return kvp.Key;
                if (Enum.TryParse<GES_RodzajUrzadzSpecj>(text, true, out var result)) return result;
            }
            // Everything else goes to EnumConverter.
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;
        /// <summary>
        /// Exclusive with one listed value, so the dropdown offers a single choice.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;
        
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new List<GES_RodzajUrzadzSpecj>
            {
                GES_RodzajUrzadzSpecj.urzadzenieTechniczne
            });
        }

        /// <summary>
        /// The helpers fall back to the member name for any kind besides urzadzenieTechniczne.
        /// </summary>
        internal static string Get(GES_RodzajUrzadzSpecj rodzaj) => descriptions.TryGetValue(rodzaj, out var desc) ? $"{desc.znak} - {desc.opis}" : rodzaj.ToString();
        internal static string GetZnak(GES_RodzajUrzadzSpecj rodzaj) => descriptions.TryGetValue(rodzaj, out var desc) ? desc.znak : rodzaj.ToString();
        internal static string GetOpis(GES_RodzajUrzadzSpecj rodzaj) => descriptions.TryGetValue(rodzaj, out var desc) ? desc.opis : rodzaj.ToString();
    }
}
