/*
 * Shows a gas-network device in a property grid and supplies the converter for its device-kind
 * enum. Setting the kind writes it to the wrapped object and then calls the inherited Update.
 * ToString and GetDisplayName take the kind's description from the converter's table, and ToString
 * appends the inherited shape code when one is set. The converter offers a fixed drop-down of five
 * kinds and parses text given as a full label, a code or an enum name.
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
    /// Wrapper dla urządzenia gazowego (GES_UrzadzeniaSiecGazowa)
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GES_UrzadzeniaSiecGazowaWrapper : GES_UrzadzenieZwiazaneZPrzewodamiWrapper
    {
        /// <summary>
        /// Cast again from _obiekt each time. If the object is of another type the cast gives null,
        /// and every member below would then throw.
        /// </summary>
        private GES_UrzadzeniaSiecGazowa urzadzenieGaz => _obiekt as GES_UrzadzeniaSiecGazowa;

        public GES_UrzadzeniaSiecGazowaWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature)
        {
        }

        /// <summary>
        /// Rodzaj urządzenia sieci gazowej
        /// </summary>
        [Category("Urządzenie sieć gazowa")]
        [DisplayName("Rodzaj urządzenia")]
        [Description("Rodzaj urządzenia sieci gazowej")]
        [TypeConverter(typeof(GES_RodzajUrzadzGazConverter))]
        public GES_RodzajUrzadzGaz RodzajUrzadzenia
        {
            get => urzadzenieGaz.rodzajUrzadzenia;
            set
            {
                // The field is set before Update runs, so Update receives the object already
                // holding the new kind.
                urzadzenieGaz.rodzajUrzadzenia = value;
                Update(urzadzenieGaz);
            }
        }

        /// <summary>
        /// stacjaGazowa with no shape gives "Urządzenie gazowe: Stacja gazowa". Only a set shape
        /// adds " | " and its code.
        /// </summary>
        public override string ToString()
        {
            var rodzaj = GES_RodzajUrzadzGazConverter.GetOpis(urzadzenieGaz.rodzajUrzadzenia);
            var ksztalt = urzadzenie.ksztaltUrzadzenia.HasValue ?
                $" | {GES_KsztaltUrzadzConverter.GetZnak(urzadzenie.ksztaltUrzadzenia.Value)}" : "";
            return $"Urządzenie gazowe: {rodzaj}{ksztalt}";
        }

        public override string GetDisplayName()
        {
            return GES_RodzajUrzadzGazConverter.GetOpis(urzadzenieGaz.rodzajUrzadzenia);
        }

        public override string GetDescription()
        {
            return "Urządzenie sieć gazowa";
        }

        [Browsable(false)]
        public override string Category => "Urządzenie sieć gazowa";
    }

    /// <summary>
    /// Konwerter dla enuma GES_RodzajUrzadzGaz
    /// </summary>
    public class GES_RodzajUrzadzGazConverter : EnumConverter
    {
        /// <summary>
        /// Holds the code and description for each of the five kinds. The lookup methods and
        /// ConvertFrom read only this table.
        /// </summary>
        static Dictionary<GES_RodzajUrzadzGaz, (string znak, string opis)> descriptions
            = new Dictionary<GES_RodzajUrzadzGaz, (string, string)>()
            {
                {GES_RodzajUrzadzGaz.urzadzenieTechniczne, ("u", "Urządzenie techniczne")},
                {GES_RodzajUrzadzGaz.zasuwaZawor, ("w", "Zasuwa/zawór")},
                {GES_RodzajUrzadzGaz.szafaGazowaKontener, ("s", "Szafa gazowa/kontener")},
                {GES_RodzajUrzadzGaz.stacjaGazowa, ("n", "Stacja gazowa")},
                {GES_RodzajUrzadzGaz.zbiornikGazu, ("v", "Zbiornik gazu")},
            };

        public GES_RodzajUrzadzGazConverter(Type type) : base(type)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // A null value shows as an empty cell.
                if (value == null) return string.Empty;
                if (value is GES_RodzajUrzadzGaz rodzaj)
                {
                    return Get(rodzaj);
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Checks in this order: blank text gives urzadzenieTechniczne, then the exact label such
        /// as "v - Zbiornik gazu", then the code ignoring case (so "N" gives stacjaGazowa), then
        /// the enum name ignoring case. The first match wins.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string s)
            {
                if (string.IsNullOrWhiteSpace(s))
                    return GES_RodzajUrzadzGaz.urzadzenieTechniczne;

                foreach (var item in descriptions)
                {
                    if (Get(item.Key) == s) return item.Key;
                }

                foreach (var item in descriptions)
                {
                    if (item.Value.znak.Equals(s, StringComparison.OrdinalIgnoreCase))
                        return item.Key;
                }

                // Enum.TryParse also accepts numeric text and returns that number as the kind even
                // when it is not listed.
                if (Enum.TryParse<GES_RodzajUrzadzGaz>(s, true, out var result))
                    return result;
            }
            // Text that matches nothing, and values that are not strings, fall through to
            // EnumConverter.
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
        /// Exclusive values keep the grid to the drop-down list below.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Must stay in step with the table for each kind to be offered. Both hold the same five
        /// kinds.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new List<GES_RodzajUrzadzGaz>
            {
                GES_RodzajUrzadzGaz.urzadzenieTechniczne,
                GES_RodzajUrzadzGaz.zasuwaZawor,
                GES_RodzajUrzadzGaz.szafaGazowaKontener,
                GES_RodzajUrzadzGaz.stacjaGazowa,
                GES_RodzajUrzadzGaz.zbiornikGazu,
            });
        }

        /// <summary>
        /// Builds "code - description", for example "s - Szafa gazowa/kontener". If a kind has no
        /// entry, its enum name is returned.
        /// </summary>
        internal static string Get(GES_RodzajUrzadzGaz rodzaj)
        {
            if (!descriptions.ContainsKey(rodzaj)) return rodzaj.ToString();
            return descriptions[rodzaj].znak + " - " + descriptions[rodzaj].opis;
        }

        internal static string GetZnak(GES_RodzajUrzadzGaz rodzaj)
        {
            if (!descriptions.ContainsKey(rodzaj)) return rodzaj.ToString();
            return descriptions[rodzaj].znak;
        }

        internal static string GetOpis(GES_RodzajUrzadzGaz rodzaj)
        {
            if (!descriptions.ContainsKey(rodzaj)) return rodzaj.ToString();
            return descriptions[rodzaj].opis;
        }
    }
}
