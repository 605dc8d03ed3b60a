/*
 * Presents a GES_InneUrzadzeniaTowarzyszace in the property grid, adding its kind, shape and list
 * of network kinds to the properties of GES_ObiektGESUTWrapperBase. Each setter stores the value
 * and then passes the object to Update. A static table turns the kind into readable text, which
 * GetDescription, GetDisplayName and ToString all reuse. ToString also appends the shape sign from
 * GES_KsztaltUrzadzConverter and the joined network kinds.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Wrapper dla InneUrzadzeniaTowarzyszace (GES_InneUrzadzeniaTowarzyszace)
    /// "Inne urządzenia towarzyszące sieciom"
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal class GES_InneUrzadzeniaTowarzyszaceWrapper : GES_ObiektGESUTWrapperBase
    {
        /// <summary>
        /// This is null when the wrapped value is a GESUT object of another type, and every
        /// property here then throws.
        /// </summary>
        private GES_InneUrzadzeniaTowarzyszace urzadzenieTowarzyszace => _obiekt as GES_InneUrzadzeniaTowarzyszace;

        public GES_InneUrzadzeniaTowarzyszaceWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature)
        {
        }

        // ===== ATRYBUTY KLASY GŁÓWNEJ =====

        [Category("Urządzenie towarzyszące")]
        [DisplayName("Rodzaj urządzenia")]
        [Description("Rodzaj urządzenia towarzyszącego")]
        public GES_RodzajInneUrzadzTow RodzajUrzadzenia
        {
            get => urzadzenieTowarzyszace.rodzajUrzadzenia;
            // Written with Update, like the other setters in this class.
            set
            {
                urzadzenieTowarzyszace.rodzajUrzadzenia = value;
                Update(urzadzenieTowarzyszace);
            }
        }

        [Category("Urządzenie towarzyszące")]
        [DisplayName("Kształt urządzenia")]
        [Description("Kształt urządzenia towarzyszącego")]
        [TypeConverter(typeof(GES_KsztaltUrzadzConverter))]
        public GES_KsztaltUrzadz? KsztaltUrzadzenia
        {
            get => urzadzenieTowarzyszace.ksztaltUrzadzenia;
            set
            {
                urzadzenieTowarzyszace.ksztaltUrzadzenia = value;
                Update(urzadzenieTowarzyszace);
            }
        }

        [Category("Urządzenie towarzyszące")]
        [DisplayName("Rodzaj sieci")]
        [Description("Lista rodzajów sieci, z którymi jest powiązane urządzenie")]
        public List<GES_RodzajSieci> RodzajSieci
        {
            // The getter returns the model's list by reference, so changes made to that list reach
            // the model without going through the setter; Update runs only when the whole list is
            // replaced.
            get => urzadzenieTowarzyszace.rodzajSieci;
            set
            {
                urzadzenieTowarzyszace.rodzajSieci = value;
                Update(urzadzenieTowarzyszace);
            }
        }

        // ===== HELPER METHODS =====

        public override string ToString()
        {
            var opis = GetDescription();

            // The shape segment appears only when a shape is set, and GetZnak turns the shape into
            // its sign.
            var ksztalt = urzadzenieTowarzyszace.ksztaltUrzadzenia.HasValue
                ? $" | {GES_KsztaltUrzadzConverter.GetZnak(urzadzenieTowarzyszace.ksztaltUrzadzenia.Value)}"
                : "";
            // Network kinds are joined by their enum names with ", ", and an empty list drops the
            // segment; for example, komoraPodziemna with no shape and no networks gives
            // "Urządzenie towarzyszące: Komora podziemna".
            var sieci = urzadzenieTowarzyszace.rodzajSieci.Count > 0
                ? $" | Sieci: {string.Join(", ", urzadzenieTowarzyszace.rodzajSieci)}"
                : "";

            return $"Urządzenie towarzyszące: {opis}{ksztalt}{sieci}";
        }

        /// <summary>
        /// The table is static, so all instances share it; each kind maps to a one-letter sign and
        /// a label, and this class reads only the label, through GetDescription.
        /// </summary>
        private static Dictionary<GES_RodzajInneUrzadzTow, (string Znak, string Opis)> descriptions = new Dictionary<GES_RodzajInneUrzadzTow, (string Znak, string Opis)>()
        {
            {  GES_RodzajInneUrzadzTow.komoraPodziemna, ("k", "Komora podziemna") },
            {  GES_RodzajInneUrzadzTow.wlazDoKomoryKanalu, ("w", "Wlaz do komory kanalu") },
            {  GES_RodzajInneUrzadzTow.slupPrzewNapowietrznych, ("p", "Slup przewodów napowietrznych") },
            {  GES_RodzajInneUrzadzTow.slupTrakcyjny, ("y", "Slup trakcyjny") },
            {  GES_RodzajInneUrzadzTow.podporaPrzewodow, ("n", "Podpora przewodow") },
            {  GES_RodzajInneUrzadzTow.budowlaPodziemna, ("b", "Budowla podziemna") }
        };

        public override string GetDisplayName()
        {
            return GetDescription();
        }

        public override string GetDescription()
        {
            // A kind with no table entry falls back to its enum member name instead of throwing
            // KeyNotFoundException, so a new enum member still gets a label.
            if (!descriptions.ContainsKey(RodzajUrzadzenia))
                return RodzajUrzadzenia.ToString();
            return descriptions[RodzajUrzadzenia].Opis;
        }

        /// <inheritdoc/>
        [Browsable(false)]
        public override string Category => "Urządzenie towarzyszące";
    }
}
