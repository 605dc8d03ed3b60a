/*
 * Maps each GES_RodzajUrzadzKanal value to a one-letter code and a Polish description, so
 * TypeConverter-based editors can show and parse it as "code - description" text. ConvertTo and
 * the Get helper build that text, GetStandardValues supplies the dropdown list, and ConvertFrom
 * turns chosen or typed text back into the enum. The static descriptions table is the lookup
 * shared by ConvertTo, ConvertFrom and the three helpers; it is filled once, so the order of calls
 * does not matter.
 */
using BDOT500.DataModel.GESUT;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace BDOT500.GUI.Views
{
    public class GES_RodzajUrzadzKanalConverter : EnumConverter
    {
        /// <summary>
        /// Each entry pairs a code letter with display text. A value missing here still converts
        /// but shows its enum name instead. Letters must stay distinct, because ConvertFrom returns
        /// the first entry whose letter matches.
        /// </summary>
        private static Dictionary<GES_RodzajUrzadzKanal, (string znak, string opis)> descriptions = new Dictionary<GES_RodzajUrzadzKanal, (string, string)>
        {
            { GES_RodzajUrzadzKanal.urzadzenieTechniczne, ("u", "Urządzenie techniczne") },
            { GES_RodzajUrzadzKanal.zasuwaZawor, ("w", "Zasuwa/zawór") },
            { GES_RodzajUrzadzKanal.studniaKanalizacyjna, ("s", "Studnia kanalizacyjna") },
            { GES_RodzajUrzadzKanal.kratkaSciekowa, ("k", "Kratka ściekowa") },
            { GES_RodzajUrzadzKanal.odwodnienieLiniowe, ("l", "Odwodnienie liniowe") },
            { GES_RodzajUrzadzKanal.osadnikSzambo, ("m", "Osadnik/szambo") },
            { GES_RodzajUrzadzKanal.przydomowaOczyszczalniaSciekow, ("d", "Przydomowa oczyszczalnia ścieków") },
            { GES_RodzajUrzadzKanal.wylotKanalu, ("e", "Wylot kanału") },
            { GES_RodzajUrzadzKanal.przepomopownia, ("n", "Przepompownia") }
        };

        public GES_RodzajUrzadzKanalConverter(Type type) : base(type) { }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // A null value gives empty text rather than reaching the base converter. A known
                // value is formatted by Get, for example kratkaSciekowa becomes "k - Kratka
                // ściekowa".
                if (value == null) return string.Empty;
                if (value is GES_RodzajUrzadzKanal rodzaj) return Get(rodzaj);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                // Blank or whitespace input falls back to urzadzenieTechniczne instead of failing.
                if (string.IsNullOrWhiteSpace(text)) return GES_RodzajUrzadzKanal.urzadzenieTechniczne;
                // The full display text is tried first. It is rebuilt for each entry with Get and
                // compared exactly, so a dropdown pick such as "e - Wylot kanału" maps straight
                // back to wylotKanalu.
                foreach (var kvp in descriptions) if (Get(kvp.Key) == text) return kvp.Key;
                // Next comes the bare letter, ignoring case, so "N" or "n" gives przepomopownia.
                foreach (var kvp in descriptions) if (kvp.Value.znak.Equals(text, StringComparison.OrdinalIgnoreCase)) return kvp.Key;
                // Last comes the enum member name, ignoring case, for example "osadnikszambo".
                if (Enum.TryParse<GES_RodzajUrzadzKanal>(text, true, out var result)) return result;
            }
            // Non-string input, and text matching none of the three forms, goes to EnumConverter's
            // own handling.
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;
        /// <summary>
        /// Exclusive standard values limit the choice to the list below, and the list order sets
        /// the dropdown order. A member that is in the table but not in this list is not offered.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;
        
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new List<GES_RodzajUrzadzKanal>
            {
                GES_RodzajUrzadzKanal.urzadzenieTechniczne,
                GES_RodzajUrzadzKanal.zasuwaZawor,
                GES_RodzajUrzadzKanal.studniaKanalizacyjna,
                GES_RodzajUrzadzKanal.kratkaSciekowa,
                GES_RodzajUrzadzKanal.odwodnienieLiniowe,
                GES_RodzajUrzadzKanal.osadnikSzambo,
                GES_RodzajUrzadzKanal.przydomowaOczyszczalniaSciekow,
                GES_RodzajUrzadzKanal.wylotKanalu,
                GES_RodzajUrzadzKanal.przepomopownia
            });
        }

        /// <summary>
        /// Get feeds ConvertTo and the first ConvertFrom match, while GetZnak and GetOpis each
        /// return one half of the pair. All three fall back to the enum name for a value not in the
        /// table.
        /// </summary>
        internal static string Get(GES_RodzajUrzadzKanal rodzaj) => descriptions.TryGetValue(rodzaj, out var desc) ? $"{desc.znak} - {desc.opis}" : rodzaj.ToString();
        internal static string GetZnak(GES_RodzajUrzadzKanal rodzaj) => descriptions.TryGetValue(rodzaj, out var desc) ? desc.znak : rodzaj.ToString();
        internal static string GetOpis(GES_RodzajUrzadzKanal rodzaj) => descriptions.TryGetValue(rodzaj, out var desc) ? desc.opis : rodzaj.ToString();
    }
}
