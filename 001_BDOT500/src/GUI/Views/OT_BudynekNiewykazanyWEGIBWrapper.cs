/*
 * Shows a building not recorded in EGIB (OT_BudynekNiewykazanyWEGIB) in a property grid and
 * supplies the converter for its KST kind. The wrapper exposes the kind, a derived status text,
 * the geometry and the storey counts. The kind and storey-count setters call Update after writing,
 * but the geometry setter does not. RodzajWgKSTConverter renders a kind as "sign - description"
 * from a static table whose signs come from NaZnak. It parses either the full text or the sign
 * back, and limits the grid to a dropdown of a blank entry plus ten kinds.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;

namespace BDOT500.GUI.Views
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OT_BudynekNiewykazanyWEGIBWrapper : OT_ObiektBDOT500WrapperBase
    {
        /// <summary>
        /// Casts on each access. The result is null when the base object is of another type, which
        /// makes every property getter throw.
        /// </summary>
        private OT_BudynekNiewykazanyWEGIB budynek => _obiekt as OT_BudynekNiewykazanyWEGIB;

        public OT_BudynekNiewykazanyWEGIBWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) { }

        [Category("Budynek")]
        [DisplayName("Rodzaj wg KST")]
        [Description("Rodzaj budynku według klasyfikacji KST")]
        [TypeConverter(typeof(RodzajWgKSTConverter))]
        public RodzajWgKST RodzajKST { get { return budynek.rodzajKST; } set { budynek.rodzajKST = value; Update(budynek); } }
        [Category("Budynek")]
        [DisplayName("Status budynku")]
        [Description("Status budynku")]
        public string Status => budynek.status != default(OT_StatusBudynku) ? "W budowie" : "Istniejacy";
        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Geometria budynku")]
        [TypeConverter(typeof(GeometryConverter))]
        public BDOT500.DataModel.Geometry.GeometryBase Geometria { get => budynek.geometria; set => budynek.geometria = value; }
        [Category("Budynek")]
        [DisplayName("Liczba kondygnacji nadziemnych")]
        [Description("Liczba kondygnacji nadziemnych")]
        public int? LiczbaKondygnacjiNadziemnych { get { return budynek.liczbaKondygnacjiNadziemnych; } set { budynek.liczbaKondygnacjiNadziemnych = value; Update(budynek); } }
        [Category("Budynek")]
        [DisplayName("Liczba kondygnacji podziemnych")]
        [Description("Liczba kondygnacji podziemnych")]
        public int? LiczbaKondygnacjiPodziemnych { get { return budynek.liczbaKondygnacjiPodziemnych; } set { budynek.liczbaKondygnacjiPodziemnych = value; Update(budynek); } }

        public override string ToString()
        {
            // Interpolation shows the member name of the kind, not the converter text.
            return $"Budynek niewykazany w EGIB: {RodzajKST} | Status: {Status}";
        }

        public override string GetDisplayName()
        {
            // Unlike the block wrapper, Get here falls back to the member name for a kind with no
            // table entry.
            return RodzajWgKSTConverter.Get(RodzajKST);
        }

        [Browsable(false)]
        public override string Category => "Budynek niewykazany w EGIB";
    }
    public class RodzajWgKSTConverter : EnumConverter
    {
        public RodzajWgKSTConverter(Type type) : base(type) { }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // Null becomes an empty string, which is how the null standard value shows as a
                // blank dropdown entry.
                if (value == null)
                    return string.Empty;

                if (value is RodzajWgKST rodzaj)
                    return Get(rodzaj);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string strValue)
            {
                // Whitespace-only text maps to null, the blank choice.
                if (string.IsNullOrWhiteSpace(strValue))
                    return null;

                // search by full text or znak
                foreach (var kvp in RodzajWgKSTConverter.descriptions)
                {
                    // A single pass checks both forms with an exact, case-sensitive comparison.
                    // The first table entry that matches either form wins, and text matching
                    // neither falls through to the base EnumConverter.
                    if (RodzajWgKSTConverter.Get(kvp.Key) == strValue || kvp.Value.znak == strValue)
                        return kvp.Key;
                }
            }

            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string)) return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        /// <summary>
        /// Exclusive, so the grid allows only the listed values, not free text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The list is rebuilt on each call. Null comes first, followed by the ten kinds in the
            // same order as the description table.
            return new StandardValuesCollection(new List<RodzajWgKST?>() {
                null, 
            RodzajWgKST.Mieszkalny,
            RodzajWgKST.ProdukcyjnyUslugowyIGospodarczy,
            RodzajWgKST.TransportuILacznosci,
            RodzajWgKST.OswiatyNaukiIKulturyOrazSportu,
            RodzajWgKST.SzpitalaIInneBudynkiOpiekiZdrowotnej,
            RodzajWgKST.Biurowy,
            RodzajWgKST.HandlowoUslugowy,
            RodzajWgKST.Przemyslowy,
            RodzajWgKST.ZbiornikSilosIBudynekMagazynowy,
            RodzajWgKST.BudynekNiemieszkalny});
        }

        internal static string Get(RodzajWgKST rodzaj)
        {
            if (!descriptions.ContainsKey(rodzaj))
                return rodzaj.ToString();

            // For example, Biurowy yields its NaZnak() sign followed by " - Biurowy".
            return $"{descriptions[rodzaj].znak} - {descriptions[rodzaj].opis}";
        }

        internal static string GetZnak(RodzajWgKST rodzaj)
        {
            if (!descriptions.ContainsKey(rodzaj))
                return rodzaj.ToString();

            // Returns the sign only, or the member name when the kind is absent.
            return $"{descriptions[rodzaj].znak}";
        }

        /// <summary>
        /// Built once at type initialisation by calling NaZnak for each of the ten kinds. Shared by
        /// all instances and by both static helpers.
        /// </summary>
        private static readonly Dictionary<RodzajWgKST, (string znak, string opis)> descriptions = new Dictionary<RodzajWgKST, (string znak, string opis)>
    {
        { RodzajWgKST.Mieszkalny , (RodzajWgKST.Mieszkalny.NaZnak(), "Mieszkalny") },
        { RodzajWgKST.ProdukcyjnyUslugowyIGospodarczy, (RodzajWgKST.ProdukcyjnyUslugowyIGospodarczy.NaZnak() , "Produkcyjny/usługowy i gospodarczy")},
        { RodzajWgKST.TransportuILacznosci , (RodzajWgKST.TransportuILacznosci.NaZnak() , "Transportu i łączności")},
        { RodzajWgKST.OswiatyNaukiIKulturyOrazSportu, (RodzajWgKST.OswiatyNaukiIKulturyOrazSportu.NaZnak(), "Oświaty, nauki i kultury oraz sportu") },
        { RodzajWgKST.SzpitalaIInneBudynkiOpiekiZdrowotnej, (RodzajWgKST.SzpitalaIInneBudynkiOpiekiZdrowotnej.NaZnak(),"Szpitale i inne budynki opieki zdrowotnej" )},
        { RodzajWgKST.Biurowy, (RodzajWgKST.Biurowy.NaZnak(), "Biurowy") },
            { RodzajWgKST.HandlowoUslugowy , (RodzajWgKST.HandlowoUslugowy.NaZnak() ,"Handlowo-usługowy")},
            { RodzajWgKST.Przemyslowy , (RodzajWgKST.Przemyslowy.NaZnak() ,"Przemysłowy")},
            { RodzajWgKST.ZbiornikSilosIBudynekMagazynowy , (RodzajWgKST.ZbiornikSilosIBudynekMagazynowy.NaZnak() ,"Zbiornik/silos i budynek magazynowy")},
            { RodzajWgKST.BudynekNiemieszkalny, (RodzajWgKST.BudynekNiemieszkalny.NaZnak(), "Budynek niemieszkalny") }
    };
    }
}
