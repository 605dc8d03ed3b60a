/*
 * Exposes one building-block feature to a property grid. Each public property reads from and
 * writes to the block object taken from the base wrapper. Its attributes set the grid category,
 * label and help text, and for the link and geometry also the converter and editor. The text and
 * floor-number setters assign the field and then pass the block to Update, while the link and
 * geometry setters only assign. ToString, GetDisplayName and GetDescription build the labels shown
 * for the feature, and the display name draws on the static code table at the bottom of the class.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;
using System.ComponentModel;

namespace BDOT500.GUI.Views
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_BlokBudynkuWrapper : EGB_ObiektWrapperBase
    {
        /// <summary>
        /// Casts on every access, so if the wrapped object is not an EGB_BlokBudynku this yields
        /// null and every accessor below throws NullReferenceException.
        /// </summary>
        private EGB_BlokBudynku blok => _obiekt as EGB_BlokBudynku;

        public EGB_BlokBudynkuWrapper(KeyValuePair<string, FeatureBase> feature)
            : base(feature)
        {
        }

        [Category("Blok budynku")]
        [DisplayName("Oznaczenie bloku")]
        [Description("Oznaczenie bloku budynku")]
        public string OznaczenieBloku
        {
            get => blok.oznaczenieBloku;
            set
            {
                blok.oznaczenieBloku = value;
                this.Update(blok);
            }
        }

        [Category("Blok budynku")]
        [DisplayName("Rodzaj bloku")]
        [Description("Rodzaj bloku budynku")]
        public EGB_RodzajBloku RodzajBloku
        {
            get => blok.rodzajBloku;
            set
            {
                blok.rodzajBloku = value;
                this.Update(blok);
            }
        }

        [Category("Blok budynku")]
        [DisplayName("Numer najwyższej kondygnacji")]
        [Description("Numer najwyższej kondygnacji")]
        public int? NumerNajwyzszejKondygnacji
        {
            get => blok.numerNajwyzszejKondygnacji;
            set
            {
                blok.numerNajwyzszejKondygnacji = value;
                this.Update(blok);
            }
        }

        [Category("Blok budynku")]
        [DisplayName("Numer najniższej kondygnacji")]
        [Description("Numer najniższej kondygnacji")]
        public int? NumerNajnizszejKondygnacji
        {
            get => blok.numerNajnizszejKondygnacji;
            set
            {
                blok.numerNajnizszejKondygnacji = value;
                this.Update(blok);
            }
        }

        [Category("Powiązania")]
        [DisplayName("Budynek z blokiem")]
        [Description("Powiązanie z budynkiem zawierającym blok")]
        [TypeConverter(typeof(LinkConverter))]
        [Editor(typeof(Referenced_Editor), typeof(System.Drawing.Design.UITypeEditor))]
        public Link BudynekZBlokiemBud
        {
            get => blok.budynekZBlokiemBud;
            set => blok.budynekZBlokiemBud = value;
        }

        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Geometria bloku budynku")]
        [TypeConverter(typeof(GeometryConverter))]
        public GeometryBase Geometria
        {
            get => blok.geometria;
            set => blok.geometria = value;
        }

        public override string ToString()
        {
            // Builds text such as "Blok budynku: B1 | Rodzaj: kondygnacjeNadziemne | Kondygnacje:
            // -1 - 3" for lowest floor -1 and highest 3; the type part is the enum member name,
            // and a null or empty designation shows "(brak ozn.)".
            string oznac = string.IsNullOrEmpty(OznaczenieBloku) ? "(brak ozn.)" : OznaczenieBloku;
            string kondygnacje = "";
            // A range appears only when both floor numbers exist. With only the highest, e.g. 5,
            // the suffix is " | Kondygnacje: 5", and with only the lowest no floor suffix is added
            // at all.
            if (NumerNajnizszejKondygnacji.HasValue && NumerNajwyzszejKondygnacji.HasValue)
                kondygnacje = $" | Kondygnacje: {NumerNajnizszejKondygnacji} - {NumerNajwyzszejKondygnacji}";
            else if (NumerNajwyzszejKondygnacji.HasValue)
                kondygnacje = $" | Kondygnacje: {NumerNajwyzszejKondygnacji}";

            return $"Blok budynku: {oznac} | Rodzaj: {RodzajBloku}{kondygnacje}";
        }

        public override string GetDisplayName()
        {
            // Types absent from the table fall back to the enum member name, while listed ones
            // give the code and label joined by a dash, e.g. lacznik gives "l - Łącznik".
            if (!descriptions.ContainsKey(RodzajBloku))
                return RodzajBloku.ToString();
            return descriptions[RodzajBloku].Item1 + " - " + descriptions[RodzajBloku].Item2;
        }

        public override string GetDescription()
        {
            return "Blok budynku";
        }

        [Browsable(false)]
        public override string Category => "Blok budynku";

        /// <summary>
        /// Shared by all instances and read only by GetDisplayName; maps each listed block type to
        /// a short code and a Polish label.
        /// </summary>
        private static Dictionary<EGB_RodzajBloku, (string, string)> descriptions = new Dictionary<EGB_RodzajBloku, (string, string)>() {
                { EGB_RodzajBloku.kondygnacjeNadziemne,  ("n", "Kondygnacje nadziemne") },
                { EGB_RodzajBloku.kondygnacjePodziemne,  ("p", "Kondygnacje podziemne") },
                { EGB_RodzajBloku.lacznik,               ("l", "Łącznik") },
                { EGB_RodzajBloku.nawis,                 ("a", "Nawis") },
                { EGB_RodzajBloku.przejazdPrzezBudynek,  ("z", "Przejazd przez budynek") },
                { EGB_RodzajBloku.inny,                  ("y", "Inny") },
        };
    }
}
