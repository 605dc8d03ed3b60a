/*
 * Lets property grids and similar TypeConverter consumers show OT_RodzajWgKST as "letter - label"
 * text, offer a fixed drop-down of all ten kinds plus an empty entry, and parse either the full
 * text or the bare letter back. The static descriptions table feeds both directions: Get builds
 * display text from it, ConvertFrom searches it, and GetZnak returns only its letter.
 */
using BDOT500.DataModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace BDOT500.GUI.Views
{
    public class OT_RodzajWgKSTConverter : EnumConverter
    {
        /// <summary>
        /// Built once at type initialization; each entry pairs the letter read by NaZnak with a
        /// Polish label, e.g. mieszkalny maps to ("m", "Mieszkalny").
        /// </summary>
        private static Dictionary<OT_RodzajWgKST, (string, string)> descriptions =
            new Dictionary<OT_RodzajWgKST, (string, string)>
            {
                { OT_RodzajWgKST.mieszkalny, ((OT_RodzajWgKST.mieszkalny).NaZnak(), "Mieszkalny") },
                { OT_RodzajWgKST.produkcyjnyUslugowyIGospodarczy, (OT_RodzajWgKST.produkcyjnyUslugowyIGospodarczy.NaZnak(), "Produkcyjny/usługowy i gospodarczy") },
                { OT_RodzajWgKST.transportuILacznosci, (OT_RodzajWgKST.transportuILacznosci.NaZnak(), "Transportu i łączności") },
                { OT_RodzajWgKST.oswiatyNaukiIKulturyOrazSportu, (OT_RodzajWgKST.oswiatyNaukiIKulturyOrazSportu.NaZnak(), "Oświaty, nauki i kultury oraz sportu") },
                { OT_RodzajWgKST.szpitalaIInneBudynkiOpiekiZdrowotnej, (OT_RodzajWgKST.szpitalaIInneBudynkiOpiekiZdrowotnej.NaZnak(), "Szpitale i inne budynki opieki zdrowotnej") },
                { OT_RodzajWgKST.biurowy, (OT_RodzajWgKST.biurowy.NaZnak(), "Biurowy") },
                { OT_RodzajWgKST.handlowoUslugowy, (OT_RodzajWgKST.handlowoUslugowy.NaZnak(), "Handlowo-usługowy") },
                { OT_RodzajWgKST.przemyslowy, (OT_RodzajWgKST.przemyslowy.NaZnak(), "Przemysłowy") },
                { OT_RodzajWgKST.zbiornikSilosIBudynekMagazynowy, (OT_RodzajWgKST.zbiornikSilosIBudynekMagazynowy.NaZnak(), "Zbiornik/silos i budynek magazynowy") },
                { OT_RodzajWgKST.budynekNiemieszkalny, (OT_RodzajWgKST.budynekNiemieszkalny.NaZnak(), "Budynek niemieszkalny") },
            };
        public OT_RodzajWgKSTConverter(System.Type type) : base(type) { }
        public override object ConvertTo(
          ITypeDescriptorContext context,
          CultureInfo culture,
          object value,
          System.Type destinationType)
        {
            // A null value, which the first standard value is, is shown as an empty string so the
            // drop-down gets a blank entry.
            if (destinationType == typeof(string))
            {
                if (value == null)
                    return string.Empty;
                if (value is OT_RodzajWgKST rodzaj)
                    return Get(rodzaj);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(
          ITypeDescriptorContext context,
          CultureInfo culture,
          object value)
        {   
            // Accepts the display text or the bare letter: both "m - Mieszkalny" and "m" give
            // mieszkalny. Blank or whitespace text gives null, matching the empty standard value.
            if (value is string stringValue)
            {
                if (string.IsNullOrWhiteSpace(stringValue))
                    return null;

                foreach (var item in descriptions)
                {
                    if (Get(item.Key) == stringValue || item.Value.Item1 == stringValue )
                        return item.Key;
                }
            }
            // Strings matching no entry, and non-string values, go to EnumConverter's own
            // handling.
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertFrom(
          ITypeDescriptorContext context,
          System.Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool GetStandardValuesSupported(
          ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Returning true limits the editor to the listed values instead of free text.
        /// </summary>
        public override bool GetStandardValuesExclusive(
          ITypeDescriptorContext context)
        {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(
          ITypeDescriptorContext context)
        {
            // Null comes first so the list starts with an empty choice; the order written here
            // sets the drop-down order.
            return new StandardValuesCollection(
                new List<OT_RodzajWgKST?>
                {
                    null,
                    OT_RodzajWgKST.mieszkalny,
                    OT_RodzajWgKST.produkcyjnyUslugowyIGospodarczy,
                    OT_RodzajWgKST.transportuILacznosci,
                    OT_RodzajWgKST.oswiatyNaukiIKulturyOrazSportu,
                    OT_RodzajWgKST.szpitalaIInneBudynkiOpiekiZdrowotnej,
                    OT_RodzajWgKST.biurowy,
                    OT_RodzajWgKST.handlowoUslugowy,
                    OT_RodzajWgKST.przemyslowy,
                    OT_RodzajWgKST.zbiornikSilosIBudynekMagazynowy,
                    OT_RodzajWgKST.budynekNiemieszkalny,
                });
        }
        /// <summary>
        /// Returns "letter - label", e.g. "t - Transportu i łączności"; values absent from the
        /// table, such as an undefined number cast to the enum, fall back to ToString.
        /// </summary>
        internal static string Get(OT_RodzajWgKST rodzaj)
        {
            if (!descriptions.ContainsKey(rodzaj))
            {
                return rodzaj.ToString();
            }
            return descriptions[rodzaj].Item1 + " - " + descriptions[rodzaj].Item2;
        }

        /// <summary>
        /// Like Get but returns only the letter, e.g. "b" for biurowy, with the same ToString
        /// fallback.
        /// </summary>
        internal static string GetZnak(OT_RodzajWgKST rodzaj)
        {
            if (!descriptions.ContainsKey(rodzaj))
            {
                return rodzaj.ToString();
            }
            return descriptions[rodzaj].Item1;
        }
    }
}
