/*
 * Adapts EGiB data-model objects for editing in a property grid. Each wrapper keeps a reference to
 * one model object, and every getter and setter goes straight to that object's fields, so an edit
 * reaches the model at once with no commit step. The Category, DisplayName and Description
 * attributes group and label the rows, and reference rows carry the link converters and editors
 * named in their attributes. EGB_OgolnyObiektWrapperBase provides the shared versioning,
 * legal-basis and IIP rows, which the group-subject and person wrappers reach through typed views
 * of its stored object. The room and operat wrappers hold their objects directly and repeat the
 * IIP handling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Wrapper dla EGB_PodmiotGrupowy
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_PodmiotGrupowyWrapper : EGB_OgolnyObiektWrapperBase
    {
        /// <summary>
        /// The cast happens on every access. The constructor only accepts an EGB_PodmiotGrupowy, so
        /// this is null only if the base was given null. In that case every property below throws
        /// NullReferenceException.
        /// </summary>
        private EGB_PodmiotGrupowy _podmiot => _obiekt as EGB_PodmiotGrupowy;

        public EGB_PodmiotGrupowyWrapper(EGB_PodmiotGrupowy podmiot) : base(podmiot) { }

        [Category("Podmiot grupowy")]
        [DisplayName("Nazwa pełna")]
        [Description("Pełna nazwa podmiotu grupowego")]
        public string NazwaPelna
        {
            get => _podmiot.nazwaPelna;
            set => _podmiot.nazwaPelna = value;
        }

        [Category("Podmiot grupowy")]
        [DisplayName("Nazwa skrócona")]
        [Description("Skrócona nazwa podmiotu grupowego")]
        public string NazwaSkrocona
        {
            get => _podmiot.nazwaSkrocona;
            set => _podmiot.nazwaSkrocona = value;
        }

        [Category("Podmiot grupowy")]
        [DisplayName("REGON")]
        [Description("Numer REGON podmiotu grupowego")]
        public string Regon
        {
            get => _podmiot.regon;
            set => _podmiot.regon = value;
        }

        [Category("Podmiot grupowy")]
        [DisplayName("Status podmiotu")]
        [Description("Status podmiotu ewidencyjnego")]
        public EGB_StatusPodmiotuEwid Status
        {
            get => _podmiot.status;
            set => _podmiot.status = value;
        }

        [Category("Składniki")]
        [DisplayName("Instytucje")]
        [Description("Instytucje wchodzące w skład podmiotu grupowego")]
        [TypeConverter(typeof(FeatureListConverter))]
        [Editor(typeof(LinkListEditor), typeof(UITypeEditor))]
        [WyborObiektu(typeof(EGB_Instytucja), nameof(EGB_Instytucja))]
        public List<Link> Instytucje
        {
            // The getter returns the model's own list instance, so items added or removed through
            // the list editor land directly in the model. The setter replaces the whole reference
            // and passes null through unchanged.
            get => _podmiot.instytucja;
            set => _podmiot.instytucja = value;
        }

        [Category("Składniki")]
        [DisplayName("Osoby fizyczne")]
        [Description("Osoby fizyczne wchodzące w skład podmiotu grupowego")]
        [TypeConverter(typeof(FeatureListConverter))]
        [Editor(typeof(LinkListEditor), typeof(UITypeEditor))]
        [WyborObiektu(typeof(EGB_OsobaFizyczna), nameof(EGB_OsobaFizyczna))]
        public List<Link> OsobyFizyczne
        {
            // The "Osoby fizyczne" row is backed by the model field osobaFizyczna4.
            get => _podmiot.osobaFizyczna4;
            set => _podmiot.osobaFizyczna4 = value;
        }

        [Category("Składniki")]
        [DisplayName("Małżeństwa")]
        [Description("Małżeństwa wchodzące w skład podmiotu grupowego")]
        [TypeConverter(typeof(FeatureListConverter))]
        [Editor(typeof(LinkListEditor), typeof(UITypeEditor))]
        [WyborObiektu(typeof(EGB_Malzenstwo), nameof(EGB_Malzenstwo))]
        public List<Link> Malzenstwa
        {
            // The "Małżeństwa" row is backed by the model field malzenstwo3.
            get => _podmiot.malzenstwo3;
            set => _podmiot.malzenstwo3 = value;
        }

        [Category("Podmiot grupowy")]
        [DisplayName("Adres siedziby")]
        [Description("Adres siedziby podmiotu grupowego")]
        [TypeConverter(typeof(LinkConverter))]
        [Editor(typeof(LinkEditor), typeof(UITypeEditor))]
        [WyborObiektu(typeof(EGB_AdresPodmiotu), nameof(EGB_AdresPodmiotu))]
        public Link AdresSiedziby
        {
            get => _podmiot.adresSiedziby;
            set => _podmiot.adresSiedziby = value;
        }
    }

    /// <summary>
    /// Wrapper dla EGB_PomieszczeniePrzynalezneDoLokalu
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_PomieszczeniePrzynalezneDoLokaluWrapper
    {
        /// <summary>
        /// Holds the room object by reference. This class has no base wrapper, so it carries its
        /// own IIP rows and its own EnsureIdIIP. Nothing checks the reference for null, so every
        /// accessor throws if the constructor received null.
        /// </summary>
        private EGB_PomieszczeniePrzynalezneDoLokalu _pom;

        public EGB_PomieszczeniePrzynalezneDoLokaluWrapper(EGB_PomieszczeniePrzynalezneDoLokalu pom)
        {
            _pom = pom;
        }

        [Category("Pomieszczenie przynależne")]
        [DisplayName("Rodzaj pomieszczenia")]
        [Description("Rodzaj pomieszczenia przynależnego")]
        public EGB_RodzajPomieszczenia RodzajPomieszczeniaPrzynaleznego
        {
            get => _pom.rodzajPomieszczeniaPrzynaleznego;
            set => _pom.rodzajPomieszczeniaPrzynaleznego = value;
        }

        [Category("Pomieszczenie przynależne")]
        [DisplayName("Powierzchnia")]
        [Description("Powierzchnia pomieszczenia przynależnego (m²)")]
        public double? PowierzchniaPomieszczeniaPrzynaleznego
        {
            // A missing Area shows as an empty row (null); otherwise only its area number is
            // shown. For example, an Area holding 12.5 reads back as 12.5.
            get => _pom.powierzchniaPomieszczeniaPrzynaleznego == null ? (double?)null : _pom.powierzchniaPomieszczeniaPrzynaleznego.area;
            set
            {
                // Entering a value builds a new Area rather than updating the existing one, so
                // anything else the previous Area held is not carried over. Entering 12.5 stores
                // new Area(12.5, ""). Clearing the row sets the field to null.
                if (value.HasValue)
                    _pom.powierzchniaPomieszczeniaPrzynaleznego = new BDOT500.DataModel.EGIB.Area(value.Value, "");
                else
                    _pom.powierzchniaPomieszczeniaPrzynaleznego = null;
            }
        }

        [Category("Pomieszczenie przynależne")]
        [DisplayName("Informacje dodatkowe")]
        [Description("Dodatkowe informacje")]
        public string DodatkoweInformacje
        {
            get => _pom.dodatkoweInformacje;
            set => _pom.dodatkoweInformacje = value;
        }

        [Category("Identyfikator IIP")]
        [DisplayName("Przestrzeń nazw")]
        public string PrzestrzenNazw
        {
            // Reading never creates the identifier: a missing idIIP shows as an empty string.
            // Writing calls EnsureIdIIP first, so even writing an empty string leaves a new
            // identifier on the model.
            get => _pom.idIIP?.przestrzenNazw ?? "";
            set { EnsureIdIIP(); _pom.idIIP.przestrzenNazw = value; }
        }

        [Category("Identyfikator IIP")]
        [DisplayName("Lokalny ID")]
        public string LokalnyId
        {
            get => _pom.idIIP?.lokalnyId ?? "";
            set { EnsureIdIIP(); _pom.idIIP.lokalnyId = value; }
        }

        [Category("Identyfikator IIP")]
        [DisplayName("Wersja")]
        public DateTime WersjaId
        {
            // With no identifier the row shows default(DateTime), which is DateTime.MinValue,
            // rather than a blank. Writing any date creates the identifier first.
            get => _pom.idIIP?.wersjaId ?? default;
            set { EnsureIdIIP(); _pom.idIIP.wersjaId = value; }
        }

        /// <summary>
        /// Creates an empty identifier only when none exists. An existing one is kept, so setting
        /// one part leaves the other two parts as they were.
        /// </summary>
        private void EnsureIdIIP()
        {
            if (_pom.idIIP == null)
                _pom.idIIP = new EGB_IdentyfikatorIIP();
        }
    }
    /// <summary>
    /// Bazowa klasa wrappera dla obiektów pochodnych od EGB_OgolnyObiekt
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class EGB_OgolnyObiektWrapperBase
    {
        /// <summary>
        /// The single model reference shared by all rows here and by the typed accessors of derived
        /// wrappers, which re-cast it on each use.
        /// </summary>
        protected EGB_OgolnyObiekt _obiekt;

        /// <summary>
        /// Stores the reference without copying or checking it. A null argument fails later, when
        /// the first getter or setter runs.
        /// </summary>
        protected EGB_OgolnyObiektWrapperBase(EGB_OgolnyObiekt obiekt)
        {
            _obiekt = obiekt;
        }

        [Category("Wersjonowanie")]
        [DisplayName("Start obiektu")]
        [Description("Data początku bytu obiektu")]
        [Editor(typeof(NullableDateTimeEditor), typeof(UITypeEditor))]
        public DateTime StartObiekt
        {
            get => _obiekt.startObiekt;
            set => _obiekt.startObiekt = value;
        }

        [Category("Wersjonowanie")]
        [DisplayName("Start wersji obiektu")]
        [Description("Data początku bieżącej wersji obiektu (dla pierwszej wersji = Start obiektu)")]
        [Editor(typeof(NullableDateTimeEditor), typeof(UITypeEditor))]
        public DateTime StartWersjaObiekt
        {
            // If the version start was never set (it equals default(DateTime)), the row shows the
            // object's start instead. The stored field stays default until written.
            get => _obiekt.startWersjaObiekt == default ? _obiekt.startObiekt : _obiekt.startWersjaObiekt;
            // The setter writes only startWersjaObiekt. When the grid writes back the fallback
            // value it was shown, that value becomes stored explicitly and stops tracking later
            // changes to StartObiekt.
            set => _obiekt.startWersjaObiekt = value;
        }

        [Category("Wersjonowanie")]
        [DisplayName("Koniec wersji obiektu")]
        [Description("Data końca bieżącej wersji obiektu (puste = wersja aktualna)")]
        [Editor(typeof(NullableDateTimeEditor), typeof(UITypeEditor))]
        public DateTime? KoniecWersjaObiekt
        {
            get => _obiekt.koniecWersjaObiekt;
            set => _obiekt.koniecWersjaObiekt = value;
        }

        [Category("Wersjonowanie")]
        [DisplayName("Koniec obiektu")]
        [Description("Data zakończenia bytu obiektu (puste = obiekt nadal aktualny)")]
        [Editor(typeof(NullableDateTimeEditor), typeof(UITypeEditor))]
        public DateTime? KoniecObiekt
        {
            get => _obiekt.koniecObiekt;
            set => _obiekt.koniecObiekt = value;
        }

        [Category("Podstawa prawna")]
        [DisplayName("Operaty techniczne")]
        [Description("Operaty techniczne będące podstawą utworzenia wersji obiektu")]
        [TypeConverter(typeof(FeatureListConverter))]
        [Editor(typeof(LinkListEditor), typeof(UITypeEditor))]
        [WyborObiektu(typeof(EGB_OperatTechniczny), nameof(EGB_OperatTechniczny))]
        public List<Link> OperatyTechniczne2
        {
            // Like the group-subject lists, this returns the model's live list, and assignment
            // swaps the reference.
            get => _obiekt.operatTechniczny2;
            set => _obiekt.operatTechniczny2 = value;
        }

        [Category("Podstawa prawna")]
        [DisplayName("Dokumenty")]
        [Description("Dokumenty będące podstawą utworzenia/zmiany obiektu")]
        [TypeConverter(typeof(FeatureListConverter))]
        [Editor(typeof(LinkListEditor), typeof(UITypeEditor))]
        [WyborObiektu(typeof(EGB_Dokument), nameof(EGB_Dokument))]
        public List<Link> Dokumenty2
        {
            get => _obiekt.dokument2;
            set => _obiekt.dokument2 = value;
        }

        [Category("Podstawa prawna")]
        [DisplayName("Podstawa utworzenia wersji")]
        [Description("Zmiana będąca podstawą utworzenia bieżącej wersji obiektu")]
        [TypeConverter(typeof(LinkConverter))]
        [Editor(typeof(LinkEditor), typeof(UITypeEditor))]
        [WyborObiektu(typeof(EGB_Zmiana), nameof(EGB_Zmiana))]
        public Link PodstawaUtworzeniaWersjiObiektu
        {
            get => _obiekt.podstawaUtworzeniaWersjiObiektu;
            set => _obiekt.podstawaUtworzeniaWersjiObiektu = value;
        }

        [Category("Podstawa prawna")]
        [DisplayName("Podstawa usunięcia obiektu")]
        [Description("Zmiana będąca podstawą usunięcia obiektu")]
        [TypeConverter(typeof(LinkConverter))]
        [Editor(typeof(LinkEditor), typeof(UITypeEditor))]
        [WyborObiektu(typeof(EGB_Zmiana), nameof(EGB_Zmiana))]
        public Link PodstawaUsunieciaObiektu
        {
            get => _obiekt.podstawaUsunieciaObiektu;
            set => _obiekt.podstawaUsunieciaObiektu = value;
        }

        [Category("Identyfikator IIP")]
        [DisplayName("Przestrzeń nazw")]
        [Description("Przestrzeń nazw identyfikatora IIP")]
        public string PrzestrzenNazw
        {
            // These IIP rows follow the same rules as the room wrapper's: reads of a missing
            // identifier give "" or default(DateTime), and writes create the identifier first.
            get => _obiekt.idIIP?.przestrzenNazw ?? "";
            set { EnsureIdIIP(); _obiekt.idIIP.przestrzenNazw = value; }
        }

        [Category("Identyfikator IIP")]
        [DisplayName("Lokalny ID")]
        [Description("Lokalny identyfikator obiektu")]
        public string LokalnyId
        {
            get => _obiekt.idIIP?.lokalnyId ?? "";
            set { EnsureIdIIP(); _obiekt.idIIP.lokalnyId = value; }
        }

        [Category("Identyfikator IIP")]
        [DisplayName("Wersja")]
        [Description("Data wersji identyfikatora IIP")]
        [Editor(typeof(NullableDateTimeEditor), typeof(UITypeEditor))]
        public DateTime WersjaId
        {
            get => _obiekt.idIIP?.wersjaId ?? default;
            set { EnsureIdIIP(); _obiekt.idIIP.wersjaId = value; }
        }

        /// <summary>
        /// Protected so derived wrappers can call it before writing identifier parts themselves. It
        /// runs only the null check and creation, so repeated calls are harmless.
        /// </summary>
        protected void EnsureIdIIP()
        {
            if (_obiekt.idIIP == null)
                _obiekt.idIIP = new EGB_IdentyfikatorIIP();
        }
    }

    /// <summary>
    /// Wrapper dla operatu technicznego
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_OperatTechnicznyWrapper
    {
        /// <summary>
        /// Held directly, without the base wrapper, so this class has no version-start or
        /// legal-basis rows and keeps its own IIP logic.
        /// </summary>
        private EGB_OperatTechniczny _operat;

        public EGB_OperatTechnicznyWrapper(EGB_OperatTechniczny operat)
        {
            _operat = operat;
        }

        [Category("Operat techniczny")]
        [DisplayName("Identyfikator wg PZGiK")]
        [Description("Identyfikator operatu wg PZGiK")]
        public string IdentyfikatorOperatuWgPZGIK
        {
            get => _operat.identyfikatorOperatuWgPZGIK;
            set => _operat.identyfikatorOperatuWgPZGIK = value;
        }

        [Category("Operat techniczny")]
        [DisplayName("Data przyjęcia do PZGiK")]
        [Description("Data przyjęcia operatu do PZGiK")]
        [Editor(typeof(NullableDateTimeEditor), typeof(UITypeEditor))]
        public DateTime DataPrzyjeciaDoPZGIK
        {
            get => _operat.dataPrzyjeciaDoPZGIK;
            set => _operat.dataPrzyjeciaDoPZGIK = value;
        }

        [Category("Operat techniczny")]
        [DisplayName("Data sporządzenia")]
        [Description("Data sporządzenia operatu")]
        [Editor(typeof(NullableDateTimeEditor), typeof(UITypeEditor))]
        public DateTime DataSporzadzenia
        {
            get => _operat.dataSporzadzenia;
            set => _operat.dataSporzadzenia = value;
        }

        [Category("Operat techniczny")]
        [DisplayName("Start obiektu")]
        [Description("Data początku bytu obiektu")]
        [Editor(typeof(NullableDateTimeEditor), typeof(UITypeEditor))]
        public DateTime StartObiektu
        {
            // Maps startObiekt directly. There is no version-start fallback here, because this
            // wrapper has no version rows.
            get => _operat.startObiekt;
            set => _operat.startObiekt = value;
        }

        [Category("Operat techniczny")]
        [DisplayName("Koniec obiektu")]
        [Description("Data zakończenia bytu obiektu (puste = obiekt nadal aktualny)")]
        [Editor(typeof(NullableDateTimeEditor), typeof(UITypeEditor))]
        public DateTime? KoniecObiektu
        {
            get => _operat.koniecObiekt;
            set => _operat.koniecObiekt = value;
        }

        [Category("Operat techniczny")]
        [DisplayName("Twórca")]
        [Description("Nazwa twórcy operatu")]
        public string NazwaTworcy
        {
            get => _operat.nazwaTworcy;
            set => _operat.nazwaTworcy = value;
        }

        [Category("Operat techniczny")]
        [DisplayName("Opis")]
        [Description("Opis operatu")]
        public string OpisOperatu
        {
            get => _operat.opisOperatu;
            set => _operat.opisOperatu = value;
        }

        [Category("Operat techniczny")]
        [DisplayName("Zasób sieciowy")]
        [Description("Adres zasobu sieciowego operatu")]
        public string ZasobSieciowy
        {
            // Like the idIIP fields, zasobSieciowy shows as null when missing and is created on
            // the first write.
            get => _operat.zasobSieciowy?.resource;
            set
            {
                // The OnlineResource container is created on the first write even when the written
                // value is null. After that the getter returns that null rather than skipping the
                // container.
                if (_operat.zasobSieciowy == null)
                    _operat.zasobSieciowy = new BDOT500.DataModel.CI.OnlineResource();
                _operat.zasobSieciowy.resource = value;
            }
        }

        /// <summary>
        /// Same identifier handling as the base wrapper. EnsureIdIIP now exists in three separate
        /// copies in this file, so a change to it has to be repeated in each.
        /// </summary>
        [Category("Identyfikator IIP")]
        [DisplayName("Przestrzeń nazw")]
        [Description("Przestrzeń nazw identyfikatora IIP")]
        public string PrzestrzenNazw
        {
            get => _operat.idIIP?.przestrzenNazw ?? "";
            set { EnsureIdIIP(); _operat.idIIP.przestrzenNazw = value; }
        }

        [Category("Identyfikator IIP")]
        [DisplayName("Lokalny ID")]
        [Description("Lokalny identyfikator obiektu")]
        public string LokalnyId
        {
            get => _operat.idIIP?.lokalnyId ?? "";
            set { EnsureIdIIP(); _operat.idIIP.lokalnyId = value; }
        }

        [Category("Identyfikator IIP")]
        [DisplayName("Wersja")]
        [Description("Data wersji identyfikatora IIP")]
        [Editor(typeof(NullableDateTimeEditor), typeof(UITypeEditor))]
        public DateTime WersjaId
        {
            get => _operat.idIIP?.wersjaId ?? default;
            set { EnsureIdIIP(); _operat.idIIP.wersjaId = value; }
        }
        private void EnsureIdIIP()
        {
            if (_operat.idIIP == null)
                _operat.idIIP = new EGB_IdentyfikatorIIP();
        }
    }

    /// <summary>
    /// Wrapper dla EGB_OsobaFizyczna
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_OsobaFizycznaWrapper : EGB_OgolnyObiektWrapperBase
    {
        /// <summary>
        /// The constructor only accepts an EGB_OsobaFizyczna, so this cast yields null only when
        /// the base was given null.
        /// </summary>
        private EGB_OsobaFizyczna _osoba => _obiekt as EGB_OsobaFizyczna;

        public EGB_OsobaFizycznaWrapper(EGB_OsobaFizyczna osoba) : base(osoba) { }

        [Category("Dane osobowe")]
        [DisplayName("Pierwsze imię")]
        [Description("Pierwsze imię osoby")]
        public string PierwszeImie
        {
            get => _osoba.pierwszeImie;
            set => _osoba.pierwszeImie = value;
        }

        [Category("Dane osobowe")]
        [DisplayName("Drugie imię")]
        [Description("Drugie imię osoby")]
        public string DrugieImie
        {
            get => _osoba.drugieImie;
            set => _osoba.drugieImie = value;
        }

        [Category("Dane osobowe")]
        [DisplayName("Pierwszy człon nazwiska")]
        [Description("Pierwszy człon nazwiska osoby")]
        public string PierwszyCzlonNazwiska
        {
            get => _osoba.pierwszyCzlonNazwiska;
            set => _osoba.pierwszyCzlonNazwiska = value;
        }

        [Category("Dane osobowe")]
        [DisplayName("Drugi człon nazwiska")]
        [Description("Drugi człon nazwiska osoby")]
        public string DrugiCzlonNazwiska
        {
            get => _osoba.drugiCzlonNazwiska;
            set => _osoba.drugiCzlonNazwiska = value;
        }

        [Category("Dane osobowe")]
        [DisplayName("Imię ojca")]
        [Description("Imię ojca osoby")]
        public string ImieOjca
        {
            get => _osoba.imieOjca;
            set => _osoba.imieOjca = value;
        }

        [Category("Dane osobowe")]
        [DisplayName("Imię matki")]
        [Description("Imię matki osoby")]
        public string ImieMatki
        {
            get => _osoba.imieMatki;
            set => _osoba.imieMatki = value;
        }

        [Category("Dane osobowe")]
        [DisplayName("PESEL")]
        [Description("Numer PESEL osoby")]
        public string Pesel
        {
            get => _osoba.pesel;
            set => _osoba.pesel = value;
        }

        [Category("Dane osobowe")]
        [DisplayName("Płeć")]
        [Description("Płeć osoby")]
        public EGB_Plec Plec
        {
            get => _osoba.plec;
            set => _osoba.plec = value;
        }

        [Category("Dane osobowe")]
        [DisplayName("Status podmiotu")]
        [Description("Status podmiotu ewidencyjnego")]
        public EGB_StatusPodmiotuEwid Status
        {
            get => _osoba.status;
            set => _osoba.status = value;
        }

        [Category("Dane osobowe")]
        [DisplayName("Informacja o śmierci")]
        [Description("Informacja o śmierci osoby")]
        public string InformacjaOSmierci
        {
            get => _osoba.informacjaOSmierci;
            set => _osoba.informacjaOSmierci = value;
        }

        [Category("Dane osobowe")]
        [DisplayName("Adres zameldowania")]
        [Description("Adres zameldowania osoby fizycznej")]
        [TypeConverter(typeof(LinkConverter))]
        [Editor(typeof(LinkEditor), typeof(UITypeEditor))]
        [WyborObiektu(typeof(EGB_AdresPodmiotu), nameof(EGB_AdresPodmiotu))]
        public Link AdresOsobyFizycznej
        {
            // Returns the model's Link object, and assignment replaces it. The row holds only the
            // reference produced by the link editor, not the address data itself.
            get => _osoba.adresOsobyFizycznej;
            set => _osoba.adresOsobyFizycznej = value;
        }

        [Category("Dane osobowe")]
        [DisplayName("Adres korespondencyjny")]
        [Description("Adres korespondencyjny (stałego pobytu) osoby fizycznej")]
        [TypeConverter(typeof(LinkConverter))]
        [Editor(typeof(LinkEditor), typeof(UITypeEditor))]
        [WyborObiektu(typeof(EGB_AdresPodmiotu), nameof(EGB_AdresPodmiotu))]
        public Link AdresKorespondencyjny
        {
            // The correspondence-address row is backed by the model field adresKorespondencyjnyOF.
            get => _osoba.adresKorespondencyjnyOF;
            set => _osoba.adresKorespondencyjnyOF = value;
        }

    }
}
