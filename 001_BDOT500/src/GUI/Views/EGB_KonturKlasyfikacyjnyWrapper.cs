/*
 * Exposes a classification contour feature in the PropertyGrid, reading and writing its
 * identifier, land-use and class markings, location link and polygon on the model held in _obiekt.
 * Setters other than Geometria call Update after the assignment. The text helpers combine the OZU
 * sign and the OZK value into one classification string, and add the polygon's point count when it
 * is above zero.
 */
using System.ComponentModel;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using System.Drawing.Design;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Wrapper dla konturu klasyfikacyjnego - wyświetla szczegółowe informacje w PropertyGrid
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_KonturKlasyfikacyjnyWrapper : EGB_ObiektWrapperBase
    {
        /// <summary>
        /// Each accessor re-casts _obiekt and assumes it is an EGB_KonturKlasyfikacyjny; otherwise
        /// the cast yields null and the accessor throws.
        /// </summary>
        private EGB_KonturKlasyfikacyjny kontur => _obiekt as EGB_KonturKlasyfikacyjny;

        public EGB_KonturKlasyfikacyjnyWrapper(System.Collections.Generic.KeyValuePair<string, FeatureBase> feature)
            : base(feature)
        {
        }

        [Category("Kontur klasyfikacyjny")]
        [DisplayName("Identyfikator konturu")]
        [Description("Identyfikator konturu klasyfikacyjnego")]
        public string IdKonturu
        {
            get { return kontur.idKonturu; }
            set { kontur.idKonturu = value; Update(kontur); }
        }
        [Category("Kontur klasyfikacyjny")]
        [DisplayName("Oznaczenie zasadniczego użytku (OZU)")]
        [Description("Oznaczenie zasadniczego użytku gruntu")]
        [TypeConverter(typeof(EGB_OZUConverter))]
        public EGB_OZU Ozu
        {
            // EGB_OZUConverter controls how this value is shown and parsed in the grid.
            get { return kontur.ozu; }
            set { kontur.ozu = value; Update(kontur); }
        }

        [Category("Kontur klasyfikacyjny")]
        [DisplayName("Oznaczenie klasy bonitacyjnej (OZK)")]
        [Description("Oznaczenie klasy bonitacyjnej gruntu")]
        [TypeConverter(typeof(EGB_OZKConverter))]
        public EGB_OZK Ozk
        {
            get { return kontur.ozk; }
            set { kontur.ozk = value; Update(kontur); }
        }

        [Category("Powiązania")]
        [DisplayName("Lokalizacja konturu")]
        [Description("Lokalizacja przestrzenna konturu")]
        [TypeConverter(typeof(LinkConverter))]
        [Editor(typeof(LinkGraficznyPanelEditor), typeof(UITypeEditor))]
        [WyborObiektu(typeof(EGB_ObrebEwidencyjny), "EGB_ObrebEwidencyjny")]
        public Link LokalizacjaKonturu
        {
            get { return kontur.lokalizacjaKonturu; }
            set { kontur.lokalizacjaKonturu = value; Update(kontur); }
        }

        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Geometria konturu klasyfikacyjnego")]
        [TypeConverter(typeof(PolygonConverter))]
        public Polygon Geometria
        {
            // The setter replaces the model's polygon directly.
            get { return kontur.polygon; }
            set { kontur.polygon = value; }
        }

        public override string ToString()
        {
            // An empty or null identifier is shown as "(brak ID)".
            var id = string.IsNullOrEmpty(IdKonturu) ? "(brak ID)" : IdKonturu;
            var klasyfikacja = GetKlasyfikacjaDisplay();
            // A null polygon or a null coordinate list counts as 0 points, and then the point
            // segment is left out.
            var liczbaPunktow = kontur.polygon?.Coordinates?.Count ?? 0;
            var punktyStr = liczbaPunktow > 0 ? $" | {liczbaPunktow} punktów" : "";

            return $"Kontur: {id} | {klasyfikacja}{punktyStr}";
        }

        public override string GetDisplayName()
        {
            // An ID of "K1" gives "K1 (…)" followed by the classification; without an ID, a
            // generic label is used with the same classification.
            if (!string.IsNullOrEmpty(IdKonturu))
            {
                var klasyfikacja = GetKlasyfikacjaDisplay();
                return $"{IdKonturu} ({klasyfikacja})";
            }
            return $"Kontur klasyfikacyjny ({GetKlasyfikacjaDisplay()})";
        }

        public override string GetDescription()
        {
            return $"Kontur klasyfikacyjny";
        }

        [Browsable(false)]
        public override string Category => "Kontur klasyfikacyjny";

        private string GetKlasyfikacjaDisplay()
        {
            // The result is the OZU sign written directly before the OZK text, with no separator.
            var ozu = EGB_OZUConverter.GetZnak(kontur.ozu);
            var ozk = EGB_OZKConverter.Get(kontur.ozk);
            return $"{ozu}{ozk}";
        }
    }
}
