/*
 * Shows a building block (OT_BlokBudynku) feature in a property grid. The wrapper obtains the
 * block by casting the object held by its base class. It exposes the block's kind, geometry,
 * designation, storey numbers and linked building ID, and calls Update after writing the
 * designation or either storey number. OT_RodzajBlokuConverter maps each block kind to a Polish
 * caption, which is used both for the grid cell and for the display name.
 */
using BDOT500.DataModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;

namespace BDOT500.GUI.Views
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OT_BlokBudynkuWrapper : OT_ObiektBDOT500WrapperBase
    {
        /// <summary>
        /// Evaluated on every access. If the wrapped object is not an OT_BlokBudynku, the cast
        /// gives null and every property below throws NullReferenceException.
        /// </summary>
        private OT_BlokBudynku blok => _obiekt as OT_BlokBudynku;

        public OT_BlokBudynkuWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) { }

        [Category("Blok budynku")]
        [DisplayName("Rodzaj bloku")]
        [Description("Rodzaj bloku budynku")]
        [TypeConverter(typeof(OT_RodzajBlokuConverter))]
        public OT_RodzajBloku RodzajBloku => blok.rodzajBloku;

        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Geometria bloku budynku")]
        [TypeConverter(typeof(GeometryConverter))]
        public BDOT500.DataModel.Geometry.GeometryBase Geometria { get => blok.geometria; set => blok.geometria = value; }

        [Category("Blok budynku")]
        [DisplayName("Oznaczenie bloku")]
        [Description("Oznaczenie bloku")]
        public string OznaczenieBloku { get { return blok.oznaczenieBloku; } set { blok.oznaczenieBloku = value; Update(blok); } }
        [Category("Blok budynku")]
        [DisplayName("Numer najwyższej kondygnacji")]
        [Description("Numer najwyższej kondygnacji")]
        public int? NumerNajwyzszejKondygnacji { get { return blok.numerNajwyzszejKondygnacji; } set { blok.numerNajwyzszejKondygnacji = value; Update(blok); } }
        [Category("Blok budynku")]
        [DisplayName("Numer najniższej kondygnacji")]
        [Description("Numer najniższej kondygnacji")]
        public int? NumerNajnizszejKondygnacji { get { return blok.numerNajnizszejKondygnacji; } set { blok.numerNajnizszejKondygnacji = value; Update(blok); } }
        [Category("Powiązania")]
        [DisplayName("Blok z budynkiem")]
        [Description("ID budynku, z którym jest powiązany ten blok")]
        [Editor(typeof(Referenced_Editor), typeof(UITypeEditor))]
        public string BlokZBudynkiem { get => blok.blokZBudynkiem; set => blok.blokZBudynkiem = value; }

        public override string ToString()
        {
            // Interpolation uses the enum's own ToString, so this shows the member name, e.g.
            // "Blok budynku: nawis | Źródło: ...", not the caption.
            return $"Blok budynku: {RodzajBloku} | Źródło: {Zrodlo}";
        }

        public override string GetDisplayName()
        {
            // Get indexes the table directly, so a kind with no caption throws
            // KeyNotFoundException here, whereas ConvertTo falls back to the member name.
            return OT_RodzajBlokuConverter.Get(RodzajBloku);
        }

        [Browsable(false)]
        public override string Category => "Blok budynku";
    }

    public class OT_RodzajBlokuConverter : EnumConverter
    {
        public OT_RodzajBlokuConverter(Type type) : base(type) { }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value is OT_RodzajBloku rodzaj)
                {
                    // A kind missing from the table is shown by its member name.
                    if (!descriptions.ContainsKey(rodzaj))
                        return rodzaj.ToString();

                    return descriptions[rodzaj];
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        internal static string Get(OT_RodzajBloku rodzaj)
        {
            return descriptions[rodzaj];
        }

        private static readonly Dictionary<OT_RodzajBloku, string> descriptions = new Dictionary<OT_RodzajBloku, string>
        {
            {OT_RodzajBloku.kondygnacjeNadziemne, "Kondygnacje nadziemne" },
            { OT_RodzajBloku.kondygnacjePodziemne, "Kondygnacje podziemne" },
            { OT_RodzajBloku.lacznik, "Łącznik" },
            { OT_RodzajBloku.nawis, "Nawis" },
            { OT_RodzajBloku.przejazdPrzezBudynek, "Przejazd przez budynek" },
            { OT_RodzajBloku.inny, "Inny" },
        };
    }
}
