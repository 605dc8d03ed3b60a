/*
 * Shows a structure (OT_Budowle) feature in a property grid. It exposes the structure's read-only
 * kind, its geometry and its direction polyline, and the last two are read and written directly on
 * the feature. The display name combines a one-letter sign and a Polish name, looked up in a
 * static table keyed by structure kind.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace BDOT500.GUI.Views
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OT_BudowleWrapper : OT_ObiektBDOT500WrapperBase
    {
        /// <summary>
        /// Casts the base object on each access. The result is null when the object is of another
        /// type, and the properties then throw NullReferenceException.
        /// </summary>
        private OT_Budowle budowla => _obiekt as OT_Budowle;

        public OT_BudowleWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) { }

        [Category("Budowle")]
        [DisplayName("Rodzaj budowli")]
        [Description("Rodzaj budowli")]
        public OT_RodzajBudowli RodzajBudowli => budowla.rodzajBudowli;

        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Geometria budowli")]
        [TypeConverter(typeof(GeometryConverter))]
        public BDOT500.DataModel.Geometry.GeometryBase Geometria { get => budowla.geometria; set => budowla.geometria = value; }
        [Category("Geometria")]
        [DisplayName("Polilinia kierunkowa")]
        [Description("Polilinia określająca kierunek")]
        [TypeConverter(typeof(GeometryConverter))]
        [Editor(typeof(PoliliniaKierunkowa_Editor), typeof(UITypeEditor))]
        public BDOT500.DataModel.Geometry.GeometryBase PoliliniaKierunkowa { get => budowla.poliliniaKierunkowa; set => budowla.poliliniaKierunkowa = value; }


        public override string ToString()
        {
            return $"Budowla: {RodzajBudowli} | Źródło: {Zrodlo}";
        }

        public override string GetDisplayName()
        {
            // For example, wiata gives "a - Wiata", and a kind without an entry gives its member
            // name.
            return descriptions.TryGetValue(RodzajBudowli, out var d) ? $"{d.znak} - {d.nazwa}" : RodzajBudowli.ToString();
        }

        [Browsable(false)]
        public override string Category => "Budowle";

        /// <summary>
        /// Sixteen kinds, each with its own single-letter sign. The table is read only through
        /// TryGetValue, so an absent kind is not an error.
        /// </summary>
        private static readonly Dictionary<OT_RodzajBudowli, (string znak, string nazwa)> descriptions = new Dictionary<OT_RodzajBudowli, (string znak, string nazwa)>
         {
            {OT_RodzajBudowli.chlodniaKominowa , ("k","Chłodnia/kominowa") },
            {OT_RodzajBudowli.kominPrzemyslowy , ("o","Komin przemysłowy") },
            {OT_RodzajBudowli.wiezaCisnien , ("c","Wieża ciśnień") },
            {OT_RodzajBudowli.wiezaPrzeciwpozarowa , ("z","Wieża przeciwpożarowa") },
            {OT_RodzajBudowli.wiezaSzybuKopalnianego , ("s","Wieża szybu kopalnianego") },
            {OT_RodzajBudowli.wiezaWidokowa , ("w","Wieża widokowa") },
            {OT_RodzajBudowli.zbiornikSilos , ("b","Zbiornik/silos") },
            {OT_RodzajBudowli.wiata , ("a","Wiata") },
            {OT_RodzajBudowli.smietnik , ("m","Śmietnik") },
            {OT_RodzajBudowli.figuraKrzyz , ("f","Figura/krzyż") },
            {OT_RodzajBudowli.fontanna , ("t","Fontanna") },
            {OT_RodzajBudowli.pomnik , ("p","Pomnik") },
            {OT_RodzajBudowli.ruinaZabytkowa , ("r","Ruina zabytkowa") },
            {OT_RodzajBudowli.scianaOporowa , ("n","Ściana oporowa") },
            {OT_RodzajBudowli.podpora , ("d","Podpora") },
            {OT_RodzajBudowli.innaBudowla , ("i","Inna budowla") },

         };
    }

}
