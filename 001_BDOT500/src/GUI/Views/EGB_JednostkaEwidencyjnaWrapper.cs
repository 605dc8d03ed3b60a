/*
 * Presents a registration unit to a property grid with its identifier, proper name and
 * multi-surface geometry, each property reading and writing the unit object taken from the base
 * wrapper. The identifier and name setters pass the unit to Update after assigning, while the
 * geometry setter only assigns. ToString and GetDisplayName turn the name and identifier into
 * labels for lists and headers.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;
using System.ComponentModel;

namespace BDOT500.GUI.Views
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_JednostkaEwidencyjnaWrapper : EGB_ObiektWrapperBase
    {
        /// <summary>
        /// Recomputed on each access; yields null when the wrapped object is not an
        /// EGB_JednostkaEwidencyjna, and every accessor would then throw.
        /// </summary>
        private EGB_JednostkaEwidencyjna jednostka => _obiekt as EGB_JednostkaEwidencyjna;

        public EGB_JednostkaEwidencyjnaWrapper(KeyValuePair<string, FeatureBase> feature)
            : base(feature)
        {
        }

        [Category("Jednostka ewidencyjna")]
        [DisplayName("Identyfikator jednostki")]
        [Description("Identyfikator jednostki ewidencyjnej")]
        public string IdJednostkiEwid
        {
            get => jednostka.idJednostkiEwid;
            set
            {
                jednostka.idJednostkiEwid = value;
                this.Update(jednostka);
            }
        }

        [Category("Jednostka ewidencyjna")]
        [DisplayName("Nazwa własna")]
        [Description("Nazwa własna jednostki ewidencyjnej")]
        public string NazwaWlasna
        {
            get => jednostka.nazwaWlasna;
            set
            {
                jednostka.nazwaWlasna = value;
                this.Update(jednostka);
            }
        }

        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Geometria jednostki ewidencyjnej")]
        [TypeConverter(typeof(MultiSurfaceConverter))]
        public MultiSurface Geometria
        {
            get => jednostka.multisurface;
            set => jednostka.multisurface = value;
        }

        public override string ToString()
        {
            // With id "0201" and no name this gives "Jednostka ewidencyjna: 0201". A null or empty
            // id shows "(brak ID)".
            string id = string.IsNullOrEmpty(IdJednostkiEwid) ? "(brak ID)" : IdJednostkiEwid;
            string nazwa = string.IsNullOrEmpty(NazwaWlasna) ? "" : $" | {NazwaWlasna}";
            return $"Jednostka ewidencyjna: {id}{nazwa}";
        }

        public override string GetDisplayName()
        {
            var parts = new System.Text.StringBuilder();
            // Puts the name first, then the id after a separator. Both present gives "Nazwa |
            // 0201", only an id gives " | 0201" with the leading separator, and neither gives the
            // generic label.
            if (!string.IsNullOrEmpty(NazwaWlasna))
                parts.Append(NazwaWlasna);
            if (!string.IsNullOrEmpty(IdJednostkiEwid))
                parts.Append($" | {IdJednostkiEwid}");
            if (parts.Length == 0)
                parts.Append($"Jednostka ewidencyjna");
            return parts.ToString();
        }

        public override string GetDescription()
        {
            var parts = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(NazwaWlasna))
                parts.Append(NazwaWlasna);
            if (!string.IsNullOrEmpty(IdJednostkiEwid))
                parts.Append($" | {IdJednostkiEwid}");
            if (parts.Length > 0)
                return $"Jednostka ewidencyjna";
            return parts.ToString();
        }

        [Browsable(false)]
        public override string Category => "Jednostka ewidencyjna";
    }
}
