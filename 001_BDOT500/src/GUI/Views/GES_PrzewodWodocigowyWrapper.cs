/*
 * Shows a water-pipe object in a property grid. Two editable properties read and write the wrapped
 * object's type and diameter fields, and each setter then passes the change on through the
 * inherited Update. Three text methods build labels from the same fields, together with function
 * and course codes. The wrapped object comes from the base class through _obiekt and is cast again
 * on every access.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using System.Collections.Generic;
using System.ComponentModel;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Wrapper dla przewodu wodociągowego (GES_PrzewodWodociagowy)
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GES_PrzewodWodocigowyWrapper : GES_PrzewodWrapper
    {
        /// <summary>
        /// Cast again on every access. If _obiekt is not a GES_PrzewodWodociagowy this gives null,
        /// and every property and text method below would then throw NullReferenceException.
        /// </summary>
        private GES_PrzewodWodociagowy przewodWod => _obiekt as GES_PrzewodWodociagowy;

        public GES_PrzewodWodocigowyWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature)
        {
        }

        /// <summary>
        /// Typ przewodu (ogólny/lokalny)
        /// </summary>
        [Category("Przewód wodociągowy")]
        [DisplayName("Typ przewodu")]
        [Description("Typ przewodu wodociągowego (ogólny/lokalny)")]
        [TypeConverter(typeof(GES_TypSUWPConverter))]
        public GES_TypSUWP? TypPrzewodu
        {
            get => przewodWod.typPrzewodu;
            set
            {
                // The field is written before Update is called, so Update already sees the new
                // value. Srednica's setter keeps the same order.
                przewodWod.typPrzewodu = value;
                Update(przewod);
            }
        }

        /// <summary>
        /// Średnica przewodu
        /// </summary>
        [Category("Przewód wodociągowy")]
        [DisplayName("Średnica [mm]")]
        [Description("Średnica przewodu w milimetrach")]
        public int? Srednica
        {
            get => przewodWod.srednica;
            set
            {
                przewodWod.srednica = value;
                Update(przewod);
            }
        }

        /// <summary>
        /// A missing type or diameter shows as "?", while a missing function or course shows as
        /// nothing. With no type, diameter 150 and neither code set, the result is "Przewód
        /// wodociągowy: ? | Ø150mm | ".
        /// </summary>
        public override string ToString()
        {
            var typ = przewodWod.typPrzewodu.HasValue ?
                GES_TypSUWPConverter.GetZnak(przewodWod.typPrzewodu.Value) : "?";
            var sred = przewodWod.srednica.HasValue ? $"Ø{przewodWod.srednica}mm" : "Ø?";
            var funk = przewodWod.funkcja.HasValue ? GES_FunkcjaConverter.GetZnak(przewodWod.funkcja.Value) : "";
            var przeb = przewodWod.przebieg.HasValue ? GES_PrzebiegConverter.GetZnak(przewodWod.przebieg.Value) : "";
            return $"Przewód wodociągowy: {typ} | {sred} | {funk}{przeb}";
        }

        /// <summary>
        /// Takes the long type label from GES_TypSUWPConverter.Get and falls back to "Przewód" when
        /// no type is set. A diameter of 150 with no type gives "Przewód Ø150".
        /// </summary>
        public override string GetDisplayName()
        {
            var typ = przewodWod.typPrzewodu.HasValue ?
                GES_TypSUWPConverter.Get(przewodWod.typPrzewodu.Value) : "Przewód";
            var sred = przewodWod.srednica.HasValue ? $" Ø{przewodWod.srednica}" : "";
            return $"{typ}{sred}";
        }

        public override string GetDescription()
        {
            return "Przewód wodociągowy";
        }

        [Browsable(false)]
        public override string Category => "Przewód wodociągowy";
    }
}
