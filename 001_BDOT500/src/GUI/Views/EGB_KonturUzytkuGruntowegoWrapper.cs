/*
 * Exposes a land-use contour feature in the PropertyGrid, reading and writing its identifier, OFU
 * code, location link and polygon on the model held in _obiekt. Setters other than Geometria call
 * Update after the assignment. ToString and GetDisplayName take their code and label from
 * EGB_OFUConverter, and ToString also appends the polygon's point count when it is above zero.
 */
using System.ComponentModel;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Wrapper dla konturu użytku gruntowego - wyświetla szczegółowe informacje w PropertyGrid
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_KonturUzytkuGruntowegoWrapper : EGB_ObiektWrapperBase
    {
        /// <summary>
        /// Each accessor re-casts _obiekt and assumes it is an EGB_KonturUzytkuGruntowego;
        /// otherwise the cast yields null and the accessor throws.
        /// </summary>
        private EGB_KonturUzytkuGruntowego kontur => _obiekt as EGB_KonturUzytkuGruntowego;

        public EGB_KonturUzytkuGruntowegoWrapper(System.Collections.Generic.KeyValuePair<string, FeatureBase> feature)
            : base(feature)
        {
        }

        [Category("Kontur użytku gruntowego")]
        [DisplayName("Identyfikator użytku")]
        [Description("Identyfikator konturu użytku gruntowego")]
        public string IdUzytku
        {
            get { return kontur.idUzytku; }
            set { kontur.idUzytku = value; Update(kontur); }
        }

        [Category("Kontur użytku gruntowego")]
        [DisplayName("Oznaczenie funkcji użytkowej (OFU)")]
        [Description("Oznaczenie funkcji użytkowej gruntu")]
        [TypeConverter(typeof(EGB_OFUConverter))]
        public EGB_OFU Ofu
        {
            // EGB_OFUConverter controls how this value is shown and edited in the grid.
            get { return kontur.ofu; }
            set { kontur.ofu = value; Update(kontur); }
        }

        [Category("Powiązania")]
        [DisplayName("Lokalizacja użytku")]
        [Description("Lokalizacja przestrzenna użytku")]
        [TypeConverter(typeof(LinkConverter))]
        [Editor(typeof(LinkGraficznyPanelEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [WyborObiektu(typeof(EGB_ObrebEwidencyjny), "EGB_ObrebEwidencyjny")]
        public Link LokalizacjaUzytku
        {
            // The link is chosen from EGB_ObrebEwidencyjny objects, as the WyborObiektu attribute
            // directs.
            get { return kontur.lokalizacjaUzytku; }
            set { kontur.lokalizacjaUzytku = value; Update(kontur); }
        }

        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Geometria konturu użytku gruntowego")]
        [TypeConverter(typeof(PolygonConverter))]
        public Polygon Geometria
        {
            get { return kontur.polygon; }
            set { kontur.polygon = value; }
        }

        public override string ToString()
        {
            var id = string.IsNullOrEmpty(IdUzytku) ? "(brak ID)" : IdUzytku;
            var ofuZnak = EGB_OFUConverter.GetZnak(kontur.ofu);
            var ofuOpis = EGB_OFUConverter.GetOpis(kontur.ofu);
            // A null polygon or a null coordinate list counts as 0 points, and then the point
            // segment is omitted.
            var liczbaPunktow = kontur.polygon?.Coordinates?.Count ?? 0;
            var punktyStr = liczbaPunktow > 0 ? $" | {liczbaPunktow} punktów" : "";

            // Joins the ID, the OFU sign and its description. A missing ID shows as "(brak ID)".
            return $"Użytek: {id} | {ofuZnak} ({ofuOpis}){punktyStr}";
        }

        public override string GetDisplayName()
        {
            // The sign is looked up before branching because both results use it. Only the ID is
            // added when one is present.
            var ofuZnak = EGB_OFUConverter.GetZnak(kontur.ofu);
            if (!string.IsNullOrEmpty(IdUzytku))
            {
                return $"{IdUzytku} ({ofuZnak})";
            }
            return $"Użytek gruntowy ({ofuZnak})";
        }

        public override string GetDescription()
        {
            return $"Kontur użytku gruntowego";
        }

        [Browsable(false)]
        public override string Category => "Kontur użytku gruntowego";
    }
}
