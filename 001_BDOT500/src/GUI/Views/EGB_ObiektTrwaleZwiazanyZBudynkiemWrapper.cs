/*
 * Exposes an object permanently attached to a building in the PropertyGrid. Its kind is shown
 * read-only, its link to the building goes through Referenced_Editor and Update, and its
 * directional polyline goes through PoliliniaKierunkowa_Editor. A static table turns the kind into
 * a readable label, and both ToString and GetDisplayName return that label.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Wrapper dla EGB_ObiektTrwaleZwiazanyZBudynkiem - wyświetla szczegółowe informacje w PropertyGrid
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_ObiektTrwaleZwiazanyZBudynkiemWrapper : EGB_ObiektWrapperBase
    {
        /// <summary>
        /// Each accessor re-casts _obiekt and assumes it is an EGB_ObiektTrwaleZwiazanyZBudynkiem;
        /// otherwise the cast yields null and the accessor throws.
        /// </summary>
        private EGB_ObiektTrwaleZwiazanyZBudynkiem obiekt => _obiekt as EGB_ObiektTrwaleZwiazanyZBudynkiem;

        public EGB_ObiektTrwaleZwiazanyZBudynkiemWrapper(System.Collections.Generic.KeyValuePair<string, FeatureBase> feature) : base(feature)
        {
        }

        [Category("Obiekt trwale związany z budynkiem")]
        [DisplayName("Rodzaj obiektu")]
        [Description("Rodzaj obiektu trwale związanego z budynkiem")]

        public EGB_RodzajObiektuZwiazanegoZBudynkiem Rodzaj
        {
            // Getter only, so the kind cannot be changed from the grid.
            get { return obiekt.rodzaj; }
        }

        [Category("Powiązania")]
        [DisplayName("Budynek z elementami związanymi")]
        [Description("Powiązanie z budynkiem")]
        [TypeConverter(typeof(LinkConverter))]
        [Editor(typeof(Referenced_Editor), typeof(UITypeEditor))]
        public Link BudynekZElementamiZwiazanymi
        {
            get { return obiekt.budynekZElementamiZwiazanymi; }
            // The link is stored first, then the changed model is passed to Update.
            set { obiekt.budynekZElementamiZwiazanymi = value; Update(obiekt); }
        }

        [Category("Geometria")]
        [DisplayName("Polilinia kierunkowa")]
        [Description("Polilinia określająca kierunek (np. dla schodów, rampy)")]
        [TypeConverter(typeof(GeometryConverter))]
        [Editor(typeof(PoliliniaKierunkowa_Editor), typeof(UITypeEditor))]
        public GeometryBase PoliliniaKierunkowa
        {
            // Kept as GeometryBase, so any geometry type may be stored. GeometryConverter formats
            // it for the grid.
            get { return obiekt.poliliniaKierunkowa; }
            set { obiekt.poliliniaKierunkowa = value; }
        }

        /// <summary>
        /// Static table shared by all instances, mapping each kind to a one-letter code and a
        /// label. Only the label is used in this class.
        /// </summary>
        static Dictionary<EGB_RodzajObiektuZwiazanegoZBudynkiem, (string, string)> descriptions = new Dictionary<EGB_RodzajObiektuZwiazanegoZBudynkiem, (string, string)>()
        {
            { EGB_RodzajObiektuZwiazanegoZBudynkiem.taras, ("t", "Taras") },
            { EGB_RodzajObiektuZwiazanegoZBudynkiem.werandaGanek,("w", "Weranda/ganek") },
            { EGB_RodzajObiektuZwiazanegoZBudynkiem.wiatrolap, ("i", "Wiatrołap") },
            { EGB_RodzajObiektuZwiazanegoZBudynkiem.schody,( "s" , "Schody") },
            { EGB_RodzajObiektuZwiazanegoZBudynkiem.rampa, ("r", "Rampa") },
            { EGB_RodzajObiektuZwiazanegoZBudynkiem.podpora,  ("o", "Podpora") },
            { EGB_RodzajObiektuZwiazanegoZBudynkiem.wjazdDoPodziemia, ("j","Wjazd do podziemia") },
            { EGB_RodzajObiektuZwiazanegoZBudynkiem.podjazdDlaOsobNiepelnosprawnych,("d", "Podjazd dla osób niepełnosprawnych") },
        };

        public override string ToString()
        {
            // For example, schody gives "Schody". A kind missing from the table shows its enum
            // name instead.
            return descriptions.ContainsKey(Rodzaj) ? descriptions[Rodzaj].Item2 ?? "" : $"{Rodzaj.ToString()}";
        }

        public override string GetDisplayName()
        {
           // The display name is the same text as ToString, so both change together.
           return ToString();
        }

        public override string GetDescription()
        {
            return $"Obiekt trwale związany z budynkiem";
        }

        [Browsable(false)]
        public override string Category => "Obiekt trwale związany z budynkiem";
    }
}
