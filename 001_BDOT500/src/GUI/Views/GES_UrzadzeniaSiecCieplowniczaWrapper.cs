/*
 * Shows a heating-network device in a property grid and supplies the converter that turns its
 * device-kind enum into text and back. The wrapper's one editable property reads and writes the
 * wrapped object's kind field and then calls the inherited Update. Its text methods take their
 * labels from the converter's static table. The converter offers a fixed drop-down of both kinds
 * and shows each as "code - description". It parses typed text by trying the full label, then the
 * one-letter code, then the enum name.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Wrapper dla urządzenia ciepłowniczego (GES_UrzadzeniaSiecCieplownicza)
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GES_UrzadzeniaSiecCieplowniczaWrapper : GES_UrzadzenieZwiazaneZPrzewodamiWrapper
    {
        /// <summary>
        /// Cast again from the base class's _obiekt on every access. If the object is of another
        /// type this gives null, and the members below would then throw.
        /// </summary>
        private GES_UrzadzeniaSiecCieplownicza urzadzenieCiepl => _obiekt as GES_UrzadzeniaSiecCieplownicza;

        public GES_UrzadzeniaSiecCieplowniczaWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature)
        {
        }

        /// <summary>
        /// Rodzaj urządzenia sieci ciepłowniczej
        /// </summary>
        [Category("Urządzenie sieć ciepłownicza")]
        [DisplayName("Rodzaj urządzenia")]
        [Description("Rodzaj urządzenia sieci ciepłowniczej")]
        [TypeConverter(typeof(GES_RodzajUrzadzCieplConverter))]
        public GES_RodzajUrzadzCiepl RodzajUrzadzenia
        {
            get => urzadzenieCiepl.rodzajUrzadzenia;
            set
            {
                urzadzenieCiepl.rodzajUrzadzenia = value;
                Update(urzadzenieCiepl);
            }
        }

        /// <summary>
        /// The shape code is appended only when it is set. zasuwaZawor with no shape gives
        /// "Urządzenie ciepłownicze: Zasuwa/zawór".
        /// </summary>
        public override string ToString()
        {
            var rodzaj = GES_RodzajUrzadzCieplConverter.GetOpis(urzadzenieCiepl.rodzajUrzadzenia);
            var ksztalt = urzadzenie.ksztaltUrzadzenia.HasValue ?
                $" | {GES_KsztaltUrzadzConverter.GetZnak(urzadzenie.ksztaltUrzadzenia.Value)}" : "";
            return $"Urządzenie ciepłownicze: {rodzaj}{ksztalt}";
        }

        public override string GetDisplayName()
        {
            return GES_RodzajUrzadzCieplConverter.GetOpis(urzadzenieCiepl.rodzajUrzadzenia);
        }

        public override string GetDescription()
        {
            return "Urządzenie sieć ciepłownicza";
        }

        [Browsable(false)]
        public override string Category => "Urządzenie sieć ciepłownicza";
    }

    /// <summary>
    /// Konwerter dla enuma GES_RodzajUrzadzCiepl
    /// </summary>
    public class GES_RodzajUrzadzCieplConverter : EnumConverter
    {
        /// <summary>
        /// Holds the one-letter code and description for each kind. Get, GetZnak, GetOpis and
        /// ConvertFrom all read this table, and a kind missing from it falls back to its enum name.
        /// </summary>
        static Dictionary<GES_RodzajUrzadzCiepl, (string znak, string opis)> descriptions
            = new Dictionary<GES_RodzajUrzadzCiepl, (string, string)>()
            {
                {GES_RodzajUrzadzCiepl.urzadzenieTechniczne, ("u", "Urządzenie techniczne")},
                {GES_RodzajUrzadzCiepl.zasuwaZawor, ("w", "Zasuwa/zawór")},
            };

        public GES_RodzajUrzadzCieplConverter(Type type) : base(type)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // A null value becomes an empty cell instead of reaching the base converter.
                if (value == null) return string.Empty;
                if (value is GES_RodzajUrzadzCiepl rodzaj)
                {
                    return Get(rodzaj);
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Typed text is matched in this order: blank text gives urzadzenieTechniczne, then the
        /// exact label such as "w - Zasuwa/zawór", then the code ignoring case (so "W" gives
        /// zasuwaZawor), then the enum name ignoring case. Anything else, and any value that is not
        /// a string, goes to EnumConverter.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string s)
            {
                if (string.IsNullOrWhiteSpace(s))
                    return GES_RodzajUrzadzCiepl.urzadzenieTechniczne;

                foreach (var item in descriptions)
                {
                    if (Get(item.Key) == s) return item.Key;
                }

                foreach (var item in descriptions)
                {
                    if (item.Value.znak.Equals(s, StringComparison.OrdinalIgnoreCase))
                        return item.Key;
                }

                // Enum.TryParse also accepts numeric text and returns that value whether or not it
                // is a named kind.
                if (Enum.TryParse<GES_RodzajUrzadzCiepl>(s, true, out var result))
                    return result;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Because the standard values are exclusive, the grid offers only the list below as a
        /// drop-down instead of free text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Lists the same two kinds as the table. A kind added to the table must also be added here
        /// to appear in the drop-down.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new List<GES_RodzajUrzadzCiepl>
            {
                GES_RodzajUrzadzCiepl.urzadzenieTechniczne,
                GES_RodzajUrzadzCiepl.zasuwaZawor,
            });
        }

        /// <summary>
        /// Builds the grid label, for example "u - Urządzenie techniczne". ConvertFrom's first loop
        /// compares typed text against this exact string, so the two must stay in step.
        /// </summary>
        internal static string Get(GES_RodzajUrzadzCiepl rodzaj)
        {
            if (!descriptions.ContainsKey(rodzaj)) return rodzaj.ToString();
            return descriptions[rodzaj].znak + " - " + descriptions[rodzaj].opis;
        }

        internal static string GetZnak(GES_RodzajUrzadzCiepl rodzaj)
        {
            if (!descriptions.ContainsKey(rodzaj)) return rodzaj.ToString();
            return descriptions[rodzaj].znak;
        }

        internal static string GetOpis(GES_RodzajUrzadzCiepl rodzaj)
        {
            if (!descriptions.ContainsKey(rodzaj)) return rodzaj.ToString();
            return descriptions[rodzaj].opis;
        }
    }
}
