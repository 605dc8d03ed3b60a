/*
 * Presents a land parcel to a property grid by mapping each property onto the parcel object from
 * the base wrapper, handing the parcel to Update after most edits. The land-use entries are the
 * one property with local state. Their getter wraps them in a cached BindingList whose change
 * events copy the list back into the parcel, so edits made through the list editor reach the
 * model, and their setter drops that cache so the next read rebuilds it. Other lists and links are
 * assigned directly. The text methods build grid labels from the parcel identifier, area and entry
 * count.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;

namespace BDOT500.GUI.Views
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_DzialkaEwidencyjnaWrapper : EGB_ObiektWrapperBase
    {
        /// <summary>
        /// Recomputed on each access; yields null when the wrapped object is not an
        /// EGB_DzialkaEwidencyjna, and every accessor would then throw.
        /// </summary>
        private EGB_DzialkaEwidencyjna dzialka => _obiekt as EGB_DzialkaEwidencyjna;
        /// <summary>
        /// Cached view over the land-use entries. It stays null until the first read of Klasouzytek
        /// and is reset to null whenever that property is assigned.
        /// </summary>
        private BindingList<EGB_Klasouzytek> _bindingKlasouzytek;

        public EGB_DzialkaEwidencyjnaWrapper(KeyValuePair<string, FeatureBase> feature)
            : base(feature)
        {
        }

        [Category("Działka ewidencyjna")]
        [DisplayName("Identyfikator działki")]
        [Description("Identyfikator działki ewidencyjnej")]
        public string IdDzialki
        {
            get => dzialka.idDzialki;
            set
            {
                dzialka.idDzialki = value;
                this.Update(dzialka);
            }
        }

        [Category("Działka ewidencyjna")]
        [DisplayName("Pole ewidencyjne")]
        [Description("Pole powierzchni ewidencyjnej")]
        [TypeConverter(typeof(AreaConverter))]
        public Area PoleEwidencyjne
        {
            get => dzialka.poleEwidencyjne;
        }

        [Category("Działka ewidencyjna")]
        [DisplayName("Dokładność reprezentacji pola")]
        [Description("Dokładność zapisu powierzchni działki")]
        [TypeConverter(typeof(EGB_ZapisPowDzialkiConverter))]
        public EGB_ZapisPowDzialki DokladnoscReprezentacjiPola
        {
            get => dzialka.dokladnoscReprezentacjiPola;
            set
            {
                dzialka.dokladnoscReprezentacjiPola = value;
                this.Update(dzialka);
            }
        }

        [Category("Działka ewidencyjna")]
        [DisplayName("Dodatkowe informacje")]
        [Description("Dodatkowe informacje")]
        public string DodatkoweInformacje
        {
            get => dzialka.dodatkoweInformacje;
            set
            {
                dzialka.dodatkoweInformacje = value;
                this.Update(dzialka);
            }
        }

        [Category("Klasoużytki")]
        [DisplayName("Klasoużytki")]
        [Description("Lista klasoużytków")]
        [TypeConverter(typeof(KlasouzytekListConverter))]
        [Editor(typeof(KlasouzytekListEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public BindingList<EGB_Klasouzytek> Klasouzytek
        {
            get
            {
                if (_bindingKlasouzytek == null)
                {
                    // When the parcel has no list yet, an unattached empty list is used. It
                    // reaches the parcel only when the first change event copies it over.
                    var list = dzialka.klasouzytek ?? new List<EGB_Klasouzytek>();
                    // BindingList wraps the given list rather than copying it, so the first edit
                    // also lands in the parcel's own list object.
                    _bindingKlasouzytek = new BindingList<EGB_Klasouzytek>(list);
                    // Each add, remove or item change replaces the parcel's list with a fresh copy
                    // and calls Update. After the first change the parcel therefore no longer
                    // holds the instance this BindingList wraps.
                    _bindingKlasouzytek.ListChanged += (s, e) =>
                    {
                        dzialka.klasouzytek = _bindingKlasouzytek.ToList();
                        this.Update(dzialka);
                    };
                }
                return _bindingKlasouzytek;
            }
            set
            {
                // Discarding the cache makes the next get wrap the newly stored list; a null value
                // stores an empty list rather than null.
                _bindingKlasouzytek = null;
                dzialka.klasouzytek = value != null ? value.ToList() : new List<EGB_Klasouzytek>();
                this.Update(dzialka);
            }
        }

        [Category("Dokumenty i księgi")]
        [DisplayName("Numery ksiąg wieczystych")]
        [Description("Lista numerów ksiąg wieczystych")]
        [TypeConverter(typeof(NumerKWListConverter))]
        [Editor(typeof(StringListEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<string> NumerKW
        {
            get => dzialka.numerKW;
            set
            {
                dzialka.numerKW = value;
                this.Update(dzialka);
            }
        }

        [Category("Dokumenty i księgi")]
        [DisplayName("Dokumenty własności")]
        [Description("Lista dokumentów własności")]
        [TypeConverter(typeof(StringListConverter))]
        [Editor(typeof(StringListEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<string> DokumentyWlasnosci
        {
            get => dzialka.dokumentyWlasnosci;
            set
            {
                dzialka.dokumentyWlasnosci = value;
                this.Update(dzialka);
            }
        }

        [Category("Powiązania")]
        [DisplayName("Jednostka rejestrowa gruntów")]
        [Description("Powiązanie z jednostką rejestrową gruntów")]
        [TypeConverter(typeof(LinkConverter))]
        [Editor(typeof(LinkEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [WyborObiektu(typeof(EGB_JednostkaRejestrowaGruntow), nameof(EGB_JednostkaRejestrowaGruntow))]
        public Link JRG2
        {
            get => dzialka.JRG2;
            set
            {
                dzialka.JRG2 = value;
                this.Update(dzialka);
            }
        }

        [Category("Powiązania")]
        [DisplayName("Adresy")]
        [Description("Lista adresów")]
        [TypeConverter(typeof(FeatureListConverter))]
        [Editor(typeof(AdresListEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<Link> Adresy
        {
            get => dzialka.adresy;
            set
            {
                dzialka.adresy = value;
                this.Update(dzialka);
            }
        }

        [Category("Powiązania")]
        [DisplayName("Punkty granicy")]
        [Description("Lista punktów granicznych")]
        [TypeConverter(typeof(FeatureListConverter))]
        [Editor(typeof(ObiektGraficznyListEditor<EGB_PunktGraniczny>), typeof(System.Drawing.Design.UITypeEditor))]
        public List<Link> PunktyGranicy
        {
            get => dzialka.punktyGranicy;
            set
            {
                dzialka.punktyGranicy = value;
                this.Update(dzialka);
            }
        }

        [Category("Powiązania")]
        [DisplayName("Lokalizacja działki")]
        [Description("Lokalizacja przestrzenna działki")]
        [TypeConverter(typeof(LinkConverter))]
        [Editor(typeof(LinkGraficznyPanelEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [WyborObiektu(typeof(EGB_ObrebEwidencyjny), nameof(EGB_ObrebEwidencyjny))]
        public Link LokalizacjaDzialki
        {
            get => dzialka.lokalizacjaDzialki;
            set
            {
                dzialka.lokalizacjaDzialki = value;
                this.Update(dzialka);
            }
        }

        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Geometria działki ewidencyjnej")]
        [TypeConverter(typeof(GeometryConverter))]
        public Polygon Geometria
        {
            // Returns null whenever the stored geometry is not a Polygon, even if some geometry is
            // set.
            get => dzialka.geometria as Polygon;
            set => dzialka.geometria = value;
        }

        public override string ToString()
        {
            // Reads the model list, not the binding cache. For example, id "12/3" with two entries
            // and no area gives "Działka: 12/3 | Klasoużytków: 2", and a null list makes the
            // comparison false, so the count part is dropped.
            string pole = dzialka.poleEwidencyjne != null ? $" | Pole: {dzialka.poleEwidencyjne}" : "";
            string ilosc = dzialka.klasouzytek?.Count > 0 ? $" | Klasoużytków: {dzialka.klasouzytek.Count}" : "";
            return $"Działka: {IdDzialki}{pole}{ilosc}";
        }

        public override string GetDisplayName()
        {
            // Falls back to the generic label when the identifier is null or empty.
            if (!string.IsNullOrEmpty(IdDzialki))
                return IdDzialki;
            return $"Działka ewidencyjna";
        }

        public override string GetDescription()
        {
            return $"Działka ewidencyjna";
        }


        [Browsable(false)]
        public override string Category => "Działka ewidencyjna";
    }
}
