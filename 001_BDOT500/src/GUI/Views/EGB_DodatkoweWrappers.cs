/*
 * Adapts EGIB model objects (documents, institutions, land and premises registration units,
 * standalone premises) for display and editing in a PropertyGrid. Each wrapper keeps a reference
 * to one model object and exposes its fields as properties; the Category, DisplayName,
 * Description, Editor and TypeConverter attributes control how the grid shows and edits them.
 * Reads and writes pass straight through to the wrapped object, so an edit in the grid changes the
 * model at once. Nested parts that may be absent (the IIP identifier, the online resource) read as
 * empty or default values and are created only when a value is first written. Link properties
 * carry WyborObiektu, which names the model type the linked object is chosen from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GUI.Views
{
	/// <summary>Wrapper for EGB_Dokument.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class EGB_DokumentWrapper
	{
		/// <summary>
		/// The wrapped document. The constructor stores it as given, and every accessor below reads
		/// or writes it directly, so the wrapper holds no state of its own.
		/// </summary>
		private EGB_Dokument _dokument;
		public EGB_DokumentWrapper(EGB_Dokument dokument)
		{
			_dokument = dokument;
		}

		[Category("Dokument")]
		[DisplayName("Tytuł")]
		[Description("Tytuł dokumentu")]
		public string Tytul
		{
			get { return _dokument.tytul; }
			set { _dokument.tytul = value; }
		}

		[Category("Dokument")]
		[DisplayName("Rodzaj dokumentu")]
		[Description("Rodzaj dokumentu")]
		public EGB_RodzajDokumentu RodzajDokumentu
		{
			get { return _dokument.rodzajDokumentu; }
			set { _dokument.rodzajDokumentu = value; }
		}

		[Category("Dokument")]
		[DisplayName("Data dokumentu")]
		[Description("Data sporządzenia dokumentu")]
		[Editor(typeof(NullableDateTimeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public DateTime? DataDokumentu
		{
			// Nullable, so the grid can leave the document date empty; a null is stored in the
			// model as null.
			get { return _dokument.dataDokumentu; }
			set { _dokument.dataDokumentu = value; }
		}

		[Category("Dokument")]
		[DisplayName("Start obiektu")]
		[Description("Data początku bytu obiektu")]
		[Editor(typeof(NullableDateTimeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public DateTime StartObiektu
		{
			// Unlike DataDokumentu this is a non-nullable DateTime, so the model field always
			// holds some value. An unset value reads as DateTime.MinValue rather than as empty.
			get { return _dokument.startObiekt; }
			set { _dokument.startObiekt = value; }
		}

		[Category("Dokument")]
		[DisplayName("Start wersji obiektu")]
		[Description("Data początku bieżącej wersji obiektu")]
		[Editor(typeof(NullableDateTimeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public DateTime StartWersjaObiektu
		{
			get { return _dokument.startWersjaObiekt; }
			set { _dokument.startWersjaObiekt = value; }
		}

		[Category("Dokument")]
		[DisplayName("Koniec obiektu")]
		[Description("Data zakończenia bytu obiektu (puste = obiekt nadal aktualny)")]
		[Editor(typeof(NullableDateTimeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public DateTime? KoniecObiektu
		{
			// A null value here is passed to the model unchanged, which the description treats as
			// an object that is still current.
			get { return _dokument.koniecObiekt; }
			set { _dokument.koniecObiekt = value; }
		}

		[Category("Dokument")]
		[DisplayName("Twórca")]
		[Description("Nazwa twórcy dokumentu")]
		public string NazwaTworcyDokumentu
		{
			get { return _dokument.nazwaTworcyDokumentu; }
			set { _dokument.nazwaTworcyDokumentu = value; }
		}

		[Category("Dokument")]
		[DisplayName("Opis")]
		[Description("Opis dokumentu")]
		public string OpisDokumentu
		{
			get { return _dokument.opisDokumentu; }
			set { _dokument.opisDokumentu = value; }
		}

		[Category("Dokument")]
		[DisplayName("Sygnatura")]
		[Description("Sygnatura dokumentu")]
		public string SygnaturaDokumentu
		{
			get { return _dokument.sygnaturaDokumentu; }
			set { _dokument.sygnaturaDokumentu = value; }
		}

		[Category("Dokument")]
		[DisplayName("Oznaczenie kancelaryjne")]
		[Description("Oznaczenie kancelaryjne dokumentu")]
		public string OznKancelaryjneDokumentu
		{
			get { return _dokument.oznKancelaryjneDokumentu; }
			set { _dokument.oznKancelaryjneDokumentu = value; }
		}

		[Category("Dokument")]
		[DisplayName("Zasób sieciowy")]
		[Description("Adres zasobu sieciowego dokumentu")]
		public string ZasobSieciowy
		{
			// Returns null when zasobSieciowy is null; the setter creates the object on the first
			// write, the way EnsureIdIIP does for idIIP.
			get { return _dokument.zasobSieciowy?.resource; }
			// Assigning null while zasobSieciowy is null still creates an empty OnlineResource,
			// whose resource stays null. After the first write the same OnlineResource is reused
			// and only its resource string changes.
			set
			{
				if (_dokument.zasobSieciowy == null)
					_dokument.zasobSieciowy = new BDOT500.DataModel.CI.OnlineResource();
				_dokument.zasobSieciowy.resource = value;
			}
		}

		[Category("Powiązania")]
		[DisplayName("Załączniki")]
		[Description("Dokumenty załączone do tego dokumentu")]
		[TypeConverter(typeof(BDOT500.GUI.Views.FeatureListConverter))]
		[Editor(typeof(BDOT500.GUI.Views.FeatureListEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[WyborObiektu(typeof(EGB_Dokument), "EGB_Dokument")]
		public EGB_Dokumenty Zalaczniki
		{
			// The collection object itself is handed to the editor. Changes the editor makes to it
			// therefore land in the document without the setter running.
			get { return _dokument.zalaczniki; }
			set { _dokument.zalaczniki = value; }
		}

		// IdIIP
		[Category("Identyfikator IIP")]
		[DisplayName("Przestrzeń nazw")]
		[Description("Przestrzeń nazw identyfikatora IIP")]
		public string PrzestrzenNazw
		{
			// Returns "" instead of null when there is no identifier, so the grid shows an empty
			// field. Reading never creates idIIP; only the setters do.
			get { return _dokument.idIIP != null ? _dokument.idIIP.przestrzenNazw : ""; }
			// EnsureIdIIP has to run first because idIIP may be null; writing the field without it
			// would dereference null.
			set { EnsureIdIIP(); _dokument.idIIP.przestrzenNazw = value; }
		}
		[Category("Identyfikator IIP")]
		[DisplayName("Lokalny ID")]
		[Description("Lokalny identyfikator obiektu")]
		public string LokalnyId
		{
			get { return _dokument.idIIP != null ? _dokument.idIIP.lokalnyId : ""; }
			set { EnsureIdIIP(); _dokument.idIIP.lokalnyId = value; }
		}
		[Category("Identyfikator IIP")]
		[DisplayName("Wersja")]
		[Description("Data wersji identyfikatora IIP")]
		[Editor(typeof(NullableDateTimeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public DateTime WersjaId
		{
			// With no identifier the getter returns default(DateTime), which is DateTime.MinValue.
			// The grid then shows that value rather than an empty cell, and the model is left
			// untouched.
			get { return _dokument.idIIP?.wersjaId ?? default(DateTime); }
			set { EnsureIdIIP(); _dokument.idIIP.wersjaId = value; }
		}
		/// <summary>
		/// Creates an empty identifier only when none exists. An existing identifier is kept, so
		/// setting one of its three fields never clears the other two.
		/// </summary>
		private void EnsureIdIIP()
		{
			if (_dokument.idIIP == null)
				_dokument.idIIP = new EGB_IdentyfikatorIIP();
		}
	}

	/// <summary>Wrapper for EGB_Instytucja.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class EGB_InstytucjaWrapper : BDOT500.GUI.Views.EGB_OgolnyObiektWrapperBase
	{
		/// <summary>
		/// Recomputed on every access by casting the object held in the base class. If that object
		/// is not an EGB_Instytucja, the cast yields null and the accessors below fail when they
		/// dereference it.
		/// </summary>
		private EGB_Instytucja _instytucja => _obiekt as EGB_Instytucja;
		/// <summary>
		/// The institution is handed to the base class, which holds it. This wrapper keeps no
		/// separate field for it.
		/// </summary>
		public EGB_InstytucjaWrapper(EGB_Instytucja instytucja) : base(instytucja) { }

		[Category("Instytucja")]
		[DisplayName("Nazwa pełna")]
		[Description("Pełna nazwa instytucji")]
		public string NazwaPelna
		{
			get { return _instytucja.nazwaPelna; }
			set { _instytucja.nazwaPelna = value; }
		}

		[Category("Instytucja")]
		[DisplayName("Nazwa skrócona")]
		[Description("Skrócona nazwa instytucji")]
		public string NazwaSkrocona
		{
			get { return _instytucja.nazwaSkrocona; }
			set { _instytucja.nazwaSkrocona = value; }
		}

		[Category("Instytucja")]
		[DisplayName("REGON")]
		[Description("Numer REGON instytucji")]
		public string Regon
		{
			get { return _instytucja.regon; }
			set { _instytucja.regon = value; }
		}

		[Category("Instytucja")]
		[DisplayName("Status podmiotu")]
		[Description("Status podmiotu ewidencyjnego")]
		public EGB_StatusPodmiotuEwid Status
		{
			get { return _instytucja.status; }
			set { _instytucja.status = value; }
		}

		[Category("Instytucja")]
		[DisplayName("Członkowie zarządu wspólnoty")]
		[Description("Osoby fizyczne będące członkami zarządu wspólnoty (gdy instytucja jest spółką zarządzającą)")]
		[TypeConverter(typeof(BDOT500.GUI.Views.FeatureListConverter))]
		[Editor(typeof(BDOT500.GUI.Views.LinkListEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[WyborObiektu(typeof(EGB_OsobaFizyczna), "EGB_OsobaFizyczna")]
		public List<BDOT500.DataModel.Link> CzlonkowieZarzadu
		{
			// The list is returned by reference, so the LinkListEditor adds or removes links to
			// EGB_OsobaFizyczna objects in the model's own list.
			get { return _instytucja.czlonekZarzaduWspolnoty; }
			set { _instytucja.czlonekZarzaduWspolnoty = value; }
		}

		[Category("Instytucja")]
		[DisplayName("Adres siedziby")]
		[Description("Adres siedziby instytucji")]
		[TypeConverter(typeof(BDOT500.GUI.Views.LinkConverter))]
		[Editor(typeof(BDOT500.GUI.Views.LinkEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[WyborObiektu(typeof(EGB_AdresPodmiotu), "EGB_AdresPodmiotu")]
		public BDOT500.DataModel.Link AdresSiedziby
		{
			// A single link whose target is chosen among EGB_AdresPodmiotu objects. It uses
			// LinkEditor, not the graphic editor used for spatial relations.
			get { return _instytucja.adresSiedziby; }
			set { _instytucja.adresSiedziby = value; }
		}
	}

	/// <summary>Wrapper for EGB_JednostkaRejestrowaGruntow.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class EGB_JednostkaRejestrowaGruntowWrapper
	{
		/// <summary>
		/// The wrapped land registration unit. It is read and written directly, with the same
		/// pass-through pattern as the document wrapper.
		/// </summary>
		private EGB_JednostkaRejestrowaGruntow _jrg;
		public EGB_JednostkaRejestrowaGruntowWrapper(EGB_JednostkaRejestrowaGruntow jrg)
		{
			_jrg = jrg;
		}

		[Category("Jednostka rejestrowa gruntów")]
		[DisplayName("Identyfikator jednostki")]
		[Description("Identyfikator jednostki rejestrowej")]
		public string IdJednostkiRejestrowej
		{
			get { return _jrg.idJednostkiRejestrowej; }
			set { _jrg.idJednostkiRejestrowej = value; }
		}

		[Category("Jednostka rejestrowa gruntów")]
		[DisplayName("Grupa rejestrowa")]
		[Description("Grupa rejestrowa (pochodna)")]
		public EGB_GrupaRej GrupaRejestrowa
		{
			// Passed through like any other field. The wrapper does not compute the group, even
			// though its description marks it as derived.
			get { return _jrg.grupaRejestrowa; }
			set { _jrg.grupaRejestrowa = value; }
		}

		// Powiązania
		[Category("Powiązania (graficzne)")]
		[DisplayName("Lokalizacja JRG")]
		[Description("Lokalizacja przestrzenna jednostki")]
		[TypeConverter(typeof(BDOT500.GUI.Views.LinkConverter))]
		[Editor(typeof(BDOT500.GUI.Views.LinkGraficznyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[WyborObiektu(typeof(EGB_ObrebEwidencyjny), "EGB_ObrebEwidencyjny")]
		public BDOT500.DataModel.Link LokalizacjaJRG
		{
			// Links to an EGB_ObrebEwidencyjny through LinkGraficznyEditor, matching the
			// "graficzne" category that groups spatial relations.
			get { return _jrg.lokalizacjaJRG; }
			set { _jrg.lokalizacjaJRG = value; }
		}

		// IdIIP
		[Category("Identyfikator IIP")]
		[DisplayName("Przestrzeń nazw")]
		public string PrzestrzenNazw
		{
			// Same identifier pattern as in the document wrapper, but without Description
			// attributes, so the grid shows no help text for these three rows.
			get { return _jrg.idIIP != null ? _jrg.idIIP.przestrzenNazw : ""; }
			set { EnsureIdIIP(); _jrg.idIIP.przestrzenNazw = value; }
		}
		[Category("Identyfikator IIP")]
		[DisplayName("Lokalny ID")]
		public string LokalnyId
		{
			get { return _jrg.idIIP != null ? _jrg.idIIP.lokalnyId : ""; }
			set { EnsureIdIIP(); _jrg.idIIP.lokalnyId = value; }
		}
		[Category("Identyfikator IIP")]
		[DisplayName("Wersja")]
		public DateTime WersjaId
		{
			get { return _jrg.idIIP?.wersjaId ?? default(DateTime); }
			set { EnsureIdIIP(); _jrg.idIIP.wersjaId = value; }
		}
		/// <summary>
		/// Lazily creates the identifier so that any of the three setters can be the first write.
		/// Reading alone leaves idIIP null.
		/// </summary>
		private void EnsureIdIIP()
		{
			if (_jrg.idIIP == null)
				_jrg.idIIP = new EGB_IdentyfikatorIIP();
		}
	}

	/// <summary>Wrapper for EGB_JednostkaRejestrowaLokali.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class EGB_JednostkaRejestrowaLokaliWrapper
	{
		/// <summary>
		/// The wrapped premises registration unit. All accessors use it directly.
		/// </summary>
		private EGB_JednostkaRejestrowaLokali _jrl;
		public EGB_JednostkaRejestrowaLokaliWrapper(EGB_JednostkaRejestrowaLokali jrl)
		{
			_jrl = jrl;
		}

		[Category("Jednostka rejestrowa lokali")]
		[DisplayName("Identyfikator jednostki")]
		[Description("Identyfikator jednostki rejestrowej")]
		public string IdJednostkiRejestrowej
		{
			get { return _jrl.idJednostkiRejestrowej; }
			set { _jrl.idJednostkiRejestrowej = value; }
		}

		[Category("Jednostka rejestrowa lokali")]
		[DisplayName("Licznik udziału")]
		[Description("Licznik udziału w nieruchomości wspólnej")]
		public int LicznikUdzialuWNieruchomWspolnej
		{
			// The numerator and denominator are stored independently, and nothing here ties them
			// together or checks them. A share of 1/4, for example, is entered as numerator 1 and
			// denominator 4 in two separate edits.
			get { return _jrl.licznikUdzialuWNieruchomWspolnej; }
			set { _jrl.licznikUdzialuWNieruchomWspolnej = value; }
		}

		[Category("Jednostka rejestrowa lokali")]
		[DisplayName("Mianownik udziału")]
		[Description("Mianownik udziału w nieruchomości wspólnej")]
		public int MianownikUdzialuWNieruchomWspolnej
		{
			get { return _jrl.mianownikUdzialuWNieruchomWspolnej; }
			set { _jrl.mianownikUdzialuWNieruchomWspolnej = value; }
		}

		[Category("Jednostka rejestrowa lokali")]
		[DisplayName("Grupa rejestrowa")]
		[Description("Grupa rejestrowa (pochodna)")]
		public EGB_GrupaRej GrupaRejestrowa
		{
			get { return _jrl.grupaRejestrowa; }
			set { _jrl.grupaRejestrowa = value; }
		}

		// Powiązania
		[Category("Powiązania")]
		[DisplayName("JRG związana z JRL")]
		[Description("Jednostka rejestrowa gruntów związana z tą jednostką lokali")]
		[TypeConverter(typeof(BDOT500.GUI.Views.LinkConverter))]
		[Editor(typeof(BDOT500.GUI.Views.LinkEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[WyborObiektu(typeof(EGB_JednostkaRejestrowaGruntow), "EGB_JednostkaRejestrowaGruntow")]
		public BDOT500.DataModel.Link JRGZwiazanaZJRL
		{
			// Links this premises unit to a land registration unit. The target is chosen among
			// EGB_JednostkaRejestrowaGruntow objects through the plain LinkEditor.
			get { return _jrl.JRGZwiazanaZJRL; }
			set { _jrl.JRGZwiazanaZJRL = value; }
		}

		[Category("Powiązania (graficzne)")]
		[DisplayName("Nieruchomość wspólna dla lokalu")]
		[Description("Nieruchomość wspólna")]
		[TypeConverter(typeof(BDOT500.GUI.Views.LinkConverter))]
		[Editor(typeof(BDOT500.GUI.Views.LinkGraficznyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[WyborObiektu(typeof(EGB_Budynek), "EGB_Budynek")]
		public BDOT500.DataModel.Link NieruchomoscWspolnaDlaLokalu
		{
			// Although named for common property, this link is selected among EGB_Budynek objects,
			// as its WyborObiektu attribute states.
			get { return _jrl.nieruchomoscWspolnaDlaLokalu; }
			set { _jrl.nieruchomoscWspolnaDlaLokalu = value; }
		}

		[Category("Powiązania (graficzne)")]
		[DisplayName("Lokalizacja JRL")]
		[Description("Lokalizacja przestrzenna jednostki")]
		[TypeConverter(typeof(BDOT500.GUI.Views.LinkConverter))]
		[Editor(typeof(BDOT500.GUI.Views.LinkGraficznyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[WyborObiektu(typeof(EGB_ObrebEwidencyjny), "EGB_ObrebEwidencyjny")]
		public BDOT500.DataModel.Link LokalizacjaJRL
		{
			get { return _jrl.lokalizacjaJRL; }
			set { _jrl.lokalizacjaJRL = value; }
		}

		// IdIIP
		[Category("Identyfikator IIP")]
		[DisplayName("Przestrzeń nazw")]
		public string PrzestrzenNazw
		{
			// Empty string when no identifier exists; writing any of the three fields creates it
			// through EnsureIdIIP.
			get { return _jrl.idIIP != null ? _jrl.idIIP.przestrzenNazw : ""; }
			set { EnsureIdIIP(); _jrl.idIIP.przestrzenNazw = value; }
		}
		[Category("Identyfikator IIP")]
		[DisplayName("Lokalny ID")]
		public string LokalnyId
		{
			get { return _jrl.idIIP != null ? _jrl.idIIP.lokalnyId : ""; }
			set { EnsureIdIIP(); _jrl.idIIP.lokalnyId = value; }
		}
		[Category("Identyfikator IIP")]
		[DisplayName("Wersja")]
		public DateTime WersjaId
		{
			get { return _jrl.idIIP?.wersjaId ?? default(DateTime); }
			set { EnsureIdIIP(); _jrl.idIIP.wersjaId = value; }
		}
		/// <summary>
		/// Same lazy creation as the other wrappers. Each wrapper carries its own copy because the
		/// wrapped types are unrelated here.
		/// </summary>
		private void EnsureIdIIP()
		{
			if (_jrl.idIIP == null)
				_jrl.idIIP = new EGB_IdentyfikatorIIP();
		}
	}

	/// <summary>Wrapper for EGB_LokalSamodzielny.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class EGB_LokalSamodzielnyWrapper
	{
		/// <summary>
		/// The wrapped standalone premises. Every accessor reads or writes it directly.
		/// </summary>
		private EGB_LokalSamodzielny _lokal;
		public EGB_LokalSamodzielnyWrapper(EGB_LokalSamodzielny lokal)
		{
			_lokal = lokal;
		}

		[Category("Lokal")]
		[DisplayName("Identyfikator lokalu")]
		[Description("Identyfikator lokalu")]
		public string IdLokalu
		{
			get { return _lokal.idLokalu; }
			set { _lokal.idLokalu = value; }
		}

		[Category("Lokal")]
		[DisplayName("Rodzaj lokalu")]
		[Description("Rodzaj lokalu")]
		public EGB_RodzajLokalu RodzajLokalu
		{
			get { return _lokal.rodzajLokalu; }
			set { _lokal.rodzajLokalu = value; }
		}

		[Category("Lokal")]
		[DisplayName("Numer kondygnacji")]
		[Description("Numer kondygnacji lokalu")]
		public int? NrKondygnacji
		{
			// Nullable, so the floor number can be left empty. A null is stored in the model as
			// null.
			get { return _lokal.nrKondygnacji; }
			set { _lokal.nrKondygnacji = value; }
		}

		[Category("Lokal")]
		[DisplayName("Powierzchnia użytkowa")]
		[Description("Powierzchnia użytkowa lokalu (m²)")]
		public double? PowUzytkowaLokalu
		{
			// Shows only the numeric part of the model's Area object, and null when there is none.
			// The setter replaces the whole Area instead of editing it: entering 52.5 stores new
			// Area(52.5, ""), so the second constructor argument is always reset to an empty
			// string. Clearing the cell sets the field to null.
			get { return _lokal.powUzytkowaLokalu != null ? _lokal.powUzytkowaLokalu.area : (double?)null; }
			set { if (value != null) _lokal.powUzytkowaLokalu = new Area(value.Value, ""); else _lokal.powUzytkowaLokalu = null; }
		}

		[Category("Lokal")]
		[DisplayName("Liczba pomieszczeń przynależnych")]
		[Description("Liczba pomieszczeń przynależnych (pochodna)")]
		public int? LiczbaPomieszczenPrzynaleznych
		{
			get { return _lokal.liczbaPomieszczenPrzynaleznych; }
			set { _lokal.liczbaPomieszczenPrzynaleznych = value; }
		}

		[Category("Lokal")]
		[DisplayName("Powierzchnia pomieszczeń przynależnych")]
		[Description("Powierzchnia pomieszczeń przynależnych do lokalu (m², pochodna)")]
		public double? PowPomieszczenPrzynaleznychDoLokalu
		{
			get { return _lokal.powPomieszczenPrzynaleznychDoLokalu != null ? _lokal.powPomieszczenPrzynaleznychDoLokalu.area : (double?)null; }
			// Same replace-on-write rule as PowUzytkowaLokalu. For example, 8.0 becomes new
			// Area(8.0, ""), and null removes the Area.
			set { if (value != null) _lokal.powPomieszczenPrzynaleznychDoLokalu = new Area(value.Value, ""); else _lokal.powPomieszczenPrzynaleznychDoLokalu = null; }
		}

		[Category("Lokal")]
		[DisplayName("Numery KW")]
		[Description("Numery ksiąg wieczystych")]
		[TypeConverter(typeof(BDOT500.GUI.Views.StringListConverter))]
		[Editor(typeof(BDOT500.GUI.Views.StringListEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public List<string> NumeryKW
		{
			// The list is shared with the model, so StringListEditor edits the premises' own
			// numerKW list in place.
			get { return _lokal.numerKW; }
			set { _lokal.numerKW = value; }
		}

		[Category("Lokal")]
		[DisplayName("Informacje dodatkowe")]
		[Description("Dodatkowe informacje")]
		public string DodatkoweInformacje
		{
			get { return _lokal.dodatkoweInformacje; }
			set { _lokal.dodatkoweInformacje = value; }
		}

		[Category("Lokal")]
		[DisplayName("Dokumenty własności")]
		[Description("Identyfikatory/oznaczenia dokumentów własności")]
		[TypeConverter(typeof(BDOT500.GUI.Views.StringListConverter))]
		[Editor(typeof(BDOT500.GUI.Views.StringListEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public List<string> DokumentyWlasnosci
		{
			get { return _lokal.dokumentWlasnosci; }
			// Same shared-list behaviour as NumeryKW, applied to the dokumentWlasnosci list.
			set { _lokal.dokumentWlasnosci = value; }
		}

		[Category("Powiązania")]
		[DisplayName("Pomieszczenia przynależne")]
		[Description("Pomieszczenia przynależne do lokalu")]
		[TypeConverter(typeof(BDOT500.GUI.Views.FeatureListConverter))]
		[Editor(typeof(BDOT500.GUI.Views.LinkListEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[WyborObiektu(typeof(EGB_PomieszczeniePrzynalezneDoLokalu), "EGB_PomieszczeniePrzynalezneDoLokalu")]
		public List<BDOT500.DataModel.Link> PomieszczeniaPrzynalezne
		{
			// A list of links to EGB_PomieszczeniePrzynalezneDoLokalu objects, edited in place
			// through LinkListEditor. It is kept apart from LiczbaPomieszczenPrzynaleznych, which
			// is stored separately and is not recalculated from this list.
			get { return _lokal.pomPrzynalezne; }
			set { _lokal.pomPrzynalezne = value; }
		}

		[Category("Powiązania")]
		[DisplayName("Jednostka rejestrowa lokali")]
		[Description("Jednostka rejestrowa lokali, do której należy lokal")]
		[TypeConverter(typeof(BDOT500.GUI.Views.LinkConverter))]
		[Editor(typeof(BDOT500.GUI.Views.LinkEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[WyborObiektu(typeof(EGB_JednostkaRejestrowaLokali), "EGB_JednostkaRejestrowaLokali")]
		public BDOT500.DataModel.Link JRdlaLokalu
		{
			get { return _lokal.JRdlaLokalu; }
			// Links the premises to their EGB_JednostkaRejestrowaLokali. This is the reverse
			// direction of the unit wrapper's links, and nothing here keeps the two sides in step.
			set { _lokal.JRdlaLokalu = value; }
		}

		[Category("Powiązania")]
		[DisplayName("Adres lokalu")]
		[Description("Adres nieruchomości lokalu")]
		[TypeConverter(typeof(BDOT500.GUI.Views.LinkConverter))]
		[Editor(typeof(BDOT500.GUI.Views.LinkEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[WyborObiektu(typeof(EGB_AdresNieruchomosci), "EGB_AdresNieruchomosci")]
		public BDOT500.DataModel.Link AdresLokalu
		{
			get { return _lokal.adresLokalu; }
			set { _lokal.adresLokalu = value; }
		}

		[Category("Powiązania (graficzne)")]
		[DisplayName("Budynek z wyodrębnionym lokalem")]
		[Description("Budynek, w którym znajduje się lokal")]
		[TypeConverter(typeof(BDOT500.GUI.Views.LinkConverter))]
		[Editor(typeof(BDOT500.GUI.Views.LinkGraficznyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[WyborObiektu(typeof(EGB_Budynek), "EGB_Budynek")]
		public BDOT500.DataModel.Link BudynekZWyodrebnionymLokalem
		{
			get { return _lokal.budynekZWyodrebnionymLokalem; }
			// Chosen among EGB_Budynek objects with the graphic link editor, like the other
			// "graficzne" relations.
			set { _lokal.budynekZWyodrebnionymLokalem = value; }
		}

		// IdIIP
		[Category("Identyfikator IIP")]
		[DisplayName("Przestrzeń nazw")]
		public string PrzestrzenNazw
		{
			// Reading returns "" without creating an identifier; the setter creates one first when
			// needed.
			get { return _lokal.idIIP != null ? _lokal.idIIP.przestrzenNazw : ""; }
			set { EnsureIdIIP(); _lokal.idIIP.przestrzenNazw = value; }
		}
		[Category("Identyfikator IIP")]
		[DisplayName("Lokalny ID")]
		public string LokalnyId
		{
			get { return _lokal.idIIP != null ? _lokal.idIIP.lokalnyId : ""; }
			set { EnsureIdIIP(); _lokal.idIIP.lokalnyId = value; }
		}
		[Category("Identyfikator IIP")]
		[DisplayName("Wersja")]
		public DateTime WersjaId
		{
			get { return _lokal.idIIP?.wersjaId ?? default(DateTime); }
			set { EnsureIdIIP(); _lokal.idIIP.wersjaId = value; }
		}
		/// <summary>
		/// Creates the identifier only when missing, so values already written to its other fields
		/// survive.
		/// </summary>
		private void EnsureIdIIP()
		{
			if (_lokal.idIIP == null)
				_lokal.idIIP = new EGB_IdentyfikatorIIP();
		}
	}
}
