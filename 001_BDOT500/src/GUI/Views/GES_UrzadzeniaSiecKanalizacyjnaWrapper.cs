/*
 * Shows a sewer-network device in a property grid. Its one editable property reads and writes the
 * wrapped object's device-kind field through GES_RodzajUrzadzKanalConverter and calls the
 * inherited Update after each write. The text methods build their labels from that converter's
 * description of the kind, plus the inherited shape code.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using System.Collections.Generic;
using System.ComponentModel;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Wrapper dla urządzenia kanalizacyjnego (GES_UrzadzeniaSiecKanalizacyjna)
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GES_UrzadzeniaSiecKanalizacyjnaWrapper : GES_UrzadzenieZwiazaneZPrzewodamiWrapper
    {
        /// <summary>
        /// Cast again from _obiekt on every access. An object of another type gives null here, and
        /// the members below would then throw.
        /// </summary>
        private GES_UrzadzeniaSiecKanalizacyjna urzadzenieKanal => _obiekt as GES_UrzadzeniaSiecKanalizacyjna;

        public GES_UrzadzeniaSiecKanalizacyjnaWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature)
        {
        }

        /// <summary>
        /// Rodzaj urządzenia sieci kanalizacyjnej
        /// </summary>
        [Category("Urządzenie sieć kanalizacyjna")]
        [DisplayName("Rodzaj urządzenia")]
        [Description("Rodzaj urządzenia sieci kanalizacyjnej")]
        [TypeConverter(typeof(GES_RodzajUrzadzKanalConverter))]
        public GES_RodzajUrzadzKanal RodzajUrzadzenia
        {
            get => urzadzenieKanal.rodzajUrzadzenia;
            set
            {
                urzadzenieKanal.rodzajUrzadzenia = value;
                // The new kind is stored before Update is called with the same object.
                Update(urzadzenieKanal);
            }
        }

        /// <summary>
        /// The " | code" shape suffix is added only when the inherited shape is set. Otherwise the
        /// label ends after the kind's description.
        /// </summary>
        public override string ToString()
        {
            var rodzaj = GES_RodzajUrzadzKanalConverter.GetOpis(urzadzenieKanal.rodzajUrzadzenia);
            var ksztalt = urzadzenie.ksztaltUrzadzenia.HasValue ?
                $" | {GES_KsztaltUrzadzConverter.GetZnak(urzadzenie.ksztaltUrzadzenia.Value)}" : "";
            return $"Urządzenie kanalizacyjne: {rodzaj}{ksztalt}";
        }

        public override string GetDisplayName()
        {
            return GES_RodzajUrzadzKanalConverter.GetOpis(urzadzenieKanal.rodzajUrzadzenia);
        }

        public override string GetDescription()
        {
            return "Urządzenie sieć kanalizacyjna";
        }

        [Browsable(false)]
        public override string Category => "Urządzenie sieć kanalizacyjna";
    }
}
