/*
 * Shows a power-network device in a property grid and supplies the converter for its device-kind
 * enum. The wrapper's editable kind property writes to the wrapped object and then calls the
 * inherited Update. Its text methods use the converter's description, plus the inherited shape
 * code when one is set. The converter keeps one static table of code and description for each of
 * the seven kinds. It uses that table to show labels, to offer a fixed drop-down, and to parse
 * typed text back into a kind.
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
    /// Wrapper dla urządzenia elektroenergetycznego (GES_UrzadzeniaSiecElektroenergetyczna)
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GES_UrzadzeniaSiecElektroenergetycznaWrapper : GES_UrzadzenieZwiazaneZPrzewodamiWrapper
    {
        /// <summary>
        /// Cast again from _obiekt on every read. An object that is not a
        /// GES_UrzadzeniaSiecElektroenergetyczna gives null here, and the members below would then
        /// throw.
        /// </summary>
        private GES_UrzadzeniaSiecElektroenergetyczna urzadzenieElektr => _obiekt as GES_UrzadzeniaSiecElektroenergetyczna;

        public GES_UrzadzeniaSiecElektroenergetycznaWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature)
        {
        }

        /// <summary>
        /// Rodzaj urządzenia sieci elektroenergetycznej
        /// </summary>
        [Category("Urządzenie sieć elektroenergetyczna")]
        [DisplayName("Rodzaj urządzenia")]
        [Description("Rodzaj urządzenia sieci elektroenergetycznej")]
        [TypeConverter(typeof(GES_RodzajUrzadzElektrConverter))]
        public GES_RodzajUrzadzElektr RodzajUrzadzenia
        {
            get => urzadzenieElektr.rodzajUrzadzenia;
            set
            {
                // The wrapped object is changed first, and Update is then called with that same
                // object.
                urzadzenieElektr.rodzajUrzadzenia = value;
                Update(urzadzenieElektr);
            }
        }

        /// <summary>
        /// Combines the description with the inherited shape code. latarnia with no shape gives
        /// "Urządzenie elektroenergetyczne: Latarnia", and when a shape is set " | " and its code
        /// follow.
        /// </summary>
        public override string ToString()
        {
            var rodzaj = GES_RodzajUrzadzElektrConverter.GetOpis(urzadzenieElektr.rodzajUrzadzenia);
            var ksztalt = urzadzenie.ksztaltUrzadzenia.HasValue ?
                $" | {GES_KsztaltUrzadzConverter.GetZnak(urzadzenie.ksztaltUrzadzenia.Value)}" : "";
            return $"Urządzenie elektroenergetyczne: {rodzaj}{ksztalt}";
        }

        public override string GetDisplayName()
        {
            return GES_RodzajUrzadzElektrConverter.GetOpis(urzadzenieElektr.rodzajUrzadzenia);
        }

        public override string GetDescription()
        {
            return "Urządzenie sieć elektroenergetyczna";
        }

        [Browsable(false)]
        public override string Category => "Urządzenie sieć elektroenergetyczna";
    }

    /// <summary>
    /// Konwerter dla enuma GES_RodzajUrzadzElektr
    /// </summary>
    public class GES_RodzajUrzadzElektrConverter : EnumConverter
    {
        /// <summary>
        /// Maps each kind to its one-letter code and description. Every lookup in this converter
        /// reads here, and an unlisted kind shows its enum name instead.
        /// </summary>
        static Dictionary<GES_RodzajUrzadzElektr, (string znak, string opis)> descriptions
            = new Dictionary<GES_RodzajUrzadzElektr, (string, string)>()
            {
                {GES_RodzajUrzadzElektr.urzadzenieTechniczne, ("u", "Urządzenie techniczne")},
                {GES_RodzajUrzadzElektr.szafaElektroenergetycznaKontener, ("s", "Szafa elektroenergetyczna/kontener")},
                {GES_RodzajUrzadzElektr.stacjaTransformatorowa, ("t", "Stacja transformatorowa")},
                {GES_RodzajUrzadzElektr.latarnia, ("o", "Latarnia")},
                {GES_RodzajUrzadzElektr.masztOswietleniowy, ("m", "Maszt oświetleniowy")},
                {GES_RodzajUrzadzElektr.turbinaWiatrowa, ("a", "Turbina wiatrowa")},
                {GES_RodzajUrzadzElektr.stacjaLadowaniaPojazdowElektr, ("i", "Stacja ładowania pojazdów elektrycznych")},
            };

        public GES_RodzajUrzadzElektrConverter(Type type) : base(type)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // A null value gives an empty string before the pattern match, so it never reaches
                // EnumConverter.
                if (value == null) return string.Empty;
                if (value is GES_RodzajUrzadzElektr rodzaj)
                {
                    return Get(rodzaj);
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Tries each form of typed text in turn. Blank text gives urzadzenieTechniczne. The full
        /// label "t - Stacja transformatorowa" and the bare code "T" (matched ignoring case) both
        /// give stacjaTransformatorowa, and "Latarnia" matches no label or code but parses as the
        /// enum name latarnia.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string s)
            {
                if (string.IsNullOrWhiteSpace(s))
                    return GES_RodzajUrzadzElektr.urzadzenieTechniczne;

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
                // names a listed kind.
                if (Enum.TryParse<GES_RodzajUrzadzElektr>(s, true, out var result))
                    return result;
            }
            // Non-string values, and text that matches nothing above, are left to EnumConverter.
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
        /// Returning true limits the grid to the drop-down list and does not allow free text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Must list the same kinds as the table for each of them to be offered in the drop-down.
        /// Both currently hold seven kinds.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new List<GES_RodzajUrzadzElektr>
            {
                GES_RodzajUrzadzElektr.urzadzenieTechniczne,
                GES_RodzajUrzadzElektr.szafaElektroenergetycznaKontener,
                GES_RodzajUrzadzElektr.stacjaTransformatorowa,
                GES_RodzajUrzadzElektr.latarnia,
                GES_RodzajUrzadzElektr.masztOswietleniowy,
                GES_RodzajUrzadzElektr.turbinaWiatrowa,
                GES_RodzajUrzadzElektr.stacjaLadowaniaPojazdowElektr,
            });
        }

        /// <summary>
        /// Builds "code - description", for example "a - Turbina wiatrowa". ConvertFrom's first
        /// loop compares against this exact output.
        /// </summary>
        internal static string Get(GES_RodzajUrzadzElektr rodzaj)
        {
            if (!descriptions.ContainsKey(rodzaj)) return rodzaj.ToString();
            return descriptions[rodzaj].znak + " - " + descriptions[rodzaj].opis;
        }

        internal static string GetZnak(GES_RodzajUrzadzElektr rodzaj)
        {
            if (!descriptions.ContainsKey(rodzaj)) return rodzaj.ToString();
            return descriptions[rodzaj].znak;
        }

        internal static string GetOpis(GES_RodzajUrzadzElektr rodzaj)
        {
            if (!descriptions.ContainsKey(rodzaj)) return rodzaj.ToString();
            return descriptions[rodzaj].opis;
        }
    }
}
