/*
 * Abstract property-grid wrapper that exposes GESUT attributes, IIP identification, versioning
 * dates and source data of the wrapped _obiekt as categorized, editable properties. GESUT-only
 * fields go through gesutObiekt, a cast of _obiekt that is null when the object is not a
 * GES_ObiektGESUT. In that case their getters return null or a default and their setters do
 * nothing. Most setters write the field and then call Update with the object. The date properties
 * and DataPrzyjeciaDoZasobu write the field without calling Update, and the enum properties are
 * displayed through the converters in GES_EnumConverters.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// ExpandableObjectConverter lets the grid show this wrapper's properties as expandable child
    /// rows when it appears as a nested value.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class GES_ObiektGESUTWrapperBase : GES_OgolnyObiektWrapper
    {
        /// <summary>
        /// Evaluated on every access, so it always reflects the current _obiekt; it is null
        /// whenever that object is not a GES_ObiektGESUT.
        /// </summary>
        private GES_ObiektGESUT? gesutObiekt => _obiekt as GES_ObiektGESUT;

        /// <summary>
        /// Hands the keyed feature to the base wrapper, which supplies _obiekt.
        /// </summary>
        public GES_ObiektGESUTWrapperBase(KeyValuePair<string, FeatureBase> feature) : base(feature) { }

        [Category("GESUT")]
        [DisplayName("Status")]
        [Description("Status obiektu (istniejący/projektowany)")]
        [TypeConverter(typeof(GES_StatusConverter))]
        public GES_Status Status
        {
            // Without a GESUT object the grid shows istniejacy, the first value in
            // GES_StatusConverter's list.
            get => gesutObiekt?.status ?? GES_Status.istniejacy;
            // Writes only when the object is GESUT and then calls Update with it; otherwise the
            // edit is silently dropped.
            set { if (gesutObiekt != null) { gesutObiekt.status = value; Update(gesutObiekt); } }
        }

        [Category("GESUT")]
        [DisplayName("Eksploatacja")]
        [Description("Stan eksploatacji (czynny/nieczynny)")]
        [TypeConverter(typeof(GES_EksploatacjaConverter))]
        public GES_Eksploatacja? Eksploatacja
        {
            // Nullable: an unset value, or a non-GESUT object, shows as empty text through
            // GES_EksploatacjaConverter.
            get => gesutObiekt?.eksploatacja;
            set { if (gesutObiekt != null) { gesutObiekt.eksploatacja = value; Update(gesutObiekt); } }
        }

        [Category("GESUT")]
        [DisplayName("Władający")]
        [Description("Nazwa władającego siecią")]
        public string? Wladajacy
        {
            get => gesutObiekt?.wladajacy;
            set { if (gesutObiekt != null) { gesutObiekt.wladajacy = value; Update(gesutObiekt); } }
        }

        [Category("GESUT")]
        [DisplayName("ID branżowy")]
        [Description("Identyfikator branżowy obiektu")]
        public string? IdBranzowy
        {
            get => gesutObiekt?.idBranzowy;
            set { if (gesutObiekt != null) { gesutObiekt.idBranzowy = value; Update(gesutObiekt); } }
        }

        [Category("GESUT")]
        [DisplayName("Informacja dodatkowa")]
        [Description("Dodatkowe informacje o obiekcie")]
        public string? InformacjaDodatkowa
        {
            get => gesutObiekt?.informacjaDodatkowa;
            set { if (gesutObiekt != null) { gesutObiekt.informacjaDodatkowa = value; Update(gesutObiekt); } }
        }

        [Category("Identyfikacja")]
        [DisplayName("Identyfikator IIP")]
        [Description("Identyfikator infrastruktury informacji przestrzennej")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public IdentyfikatorIIPWrapper? IdIIP
        {
            // Builds a new IdentyfikatorIIPWrapper on every read from idIIP.id, passing null as
            // its second argument.
            get => new IdentyfikatorIIPWrapper(_obiekt?.idIIP?.id, null);
            set
            {
                // Missing parts of the edited identifier default to empty strings and the current
                // UTC time.
                string przestrzenNazw = value?.PrzestrzenNazw ?? "";
                string lokalnyId = value?.LokalnyId ?? "";
                DateTime wersjaId = value?.WersjaId ?? DateTime.UtcNow;
                if (_obiekt!.idIIP == null)
                    _obiekt.idIIP = new idIIP(new GES_IdentyfikatorIIP(przestrzenNazw, lokalnyId, wersjaId));
                Update(gesutObiekt);
            }
        }

        [Category("Wersjonowanie")]
        [DisplayName("Start obiektu")]
        [Description("Data początkowa obiektu")]
        [Editor(typeof(DataStartObiektEditor), typeof(UITypeEditor))]
        public DateTime StartObiekt
        {
            // The ! operator assumes _obiekt is set; reading or writing this property on a wrapper
            // without an object throws NullReferenceException.
            get => _obiekt!.startObiekt;
            set => _obiekt!.startObiekt = value;
        }

        [Category("Wersjonowanie")]
        [DisplayName("Start wersji obiektu")]
        [Description("Data początkowa wersji obiektu")]
        [Editor(typeof(DataStartWersjaObiektEditor), typeof(UITypeEditor))]
        public DateTime StartWersjaObiekt
        {
            get => _obiekt!.startWersjaObiekt;
            set => _obiekt!.startWersjaObiekt = value;
        }

        [Category("Wersjonowanie")]
        [DisplayName("Koniec wersji obiektu")]
        [Description("Data końcowa wersji obiektu")]
        [Editor(typeof(DataKoniecWersjaObiektEditor), typeof(UITypeEditor))]
        public DateTime? KoniecWersjaObiekt
        {
            get => _obiekt!.koniecWersjaObiekt;
            set => _obiekt!.koniecWersjaObiekt = value;
        }

        [Category("Wersjonowanie")]
        [DisplayName("Koniec obiektu")]
        [Description("Data końcowa obiektu")]
        [Editor(typeof(DataKoniecObiektEditor), typeof(UITypeEditor))]
        public DateTime? KoniecObiekt
        {
            // Unlike the other versioning getters, this one uses ?. and returns null when there is
            // no object.
            get => _obiekt?.koniecObiekt;
            set => _obiekt!.koniecObiekt = value;
        }

        [Category("Źródło")]
        [DisplayName("Źródło danych")]
        [Description("Źródło pochodzenia danych")]
        [TypeConverter(typeof(GES_ZrodloConverter))]
        public GES_Zrodlo Zrodlo
        {
            // Falls back to nieokreslone, the same value GES_ZrodloConverter produces for blank
            // input.
            get => _obiekt?.zrodlo ?? GES_Zrodlo.nieokreslone;
            set { _obiekt!.zrodlo = value; Update(_obiekt); }
        }

        [Category("Źródło")]
        [DisplayName("Data przyjęcia do zasobu")]
        [Description("Data przyjęcia obiektu do zasobu")]
        [Editor(typeof(DataPrzyjeciaDoZasobuEditor), typeof(UITypeEditor))]
        public DateTime? DataPrzyjeciaDoZasobu
        {
            get => _obiekt?.dataPrzyjeciaDoZasobu;
            // Stores the date without calling Update, unlike the neighbouring Zrodlo and
            // NumerOperatu setters.
            set { _obiekt!.dataPrzyjeciaDoZasobu = value; }
        }

        [Category("Źródło")]
        [DisplayName("Numer operatu")]
        [Description("Numer operatu geodezyjnego")]
        public string? NumerOperatu
        {
            get => _obiekt?.numerOperatu;
            // Free text with no validation; the value is stored as given, and Update is called
            // afterwards.
            set { _obiekt!.numerOperatu = value; Update(_obiekt); }
        }
    }
}
