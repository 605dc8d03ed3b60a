/*
 * Defines the EGB data model classes. Most derive from EGB_OgolnyObiekt, which gives each new
 * object an identifier and local-time start stamps, and whose isValid each override calls before
 * checking its own required fields. Records point to one another through Link values rather than
 * object references. Spatial classes keep one GeometryBase in geometria and expose typed
 * properties that cast it. Area pairs a value with a unit, converts to double and compares by
 * value. EGB_Dokument and EGB_OperatTechniczny derive from FeatureBase directly and validate on
 * their own.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using System;
using System.Collections.Generic;

namespace BDOT500.DataModel.EGIB
{
    /// <summary>
    /// Pairs a number with a unit string; Equals, GetHashCode, == and != all compare both, so 2.0
    /// with "m2" and 2.0 with "ha" are different values.
    /// </summary>
    public class Area
    {
        public double area;
        public string uom;

        public Area(double a = 0, string unit = "")
        {
            area = a;
            uom = unit;
        }

        /// <summary>
        /// Lets an Area be used as a plain double; a null Area converts to 0 instead of throwing,
        /// so summing optional areas counts missing ones as zero.
        /// </summary>
        public static implicit operator double(Area a)
        {
            if (a == null)
                return 0;
            else
                return a.area;
        }

        public bool Equals(Area other)
        {
            if (other is null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // The doubles are compared exactly with ==, so 0.1+0.2 and 0.3 are unequal and a NaN
            // area never equals another Area; units are compared ordinally, so case matters.
            return area == other.area && 
                    string.Equals(uom, other.uom, StringComparison.Ordinal);
        }

        public override bool Equals(object obj) => Equals(obj as Area);

        /// <summary>
        /// Uses the same two fields that Equals compares, so equal Areas hash alike; a null unit
        /// contributes 0.
        /// </summary>
        public override int GetHashCode() => (area.GetHashCode() * 397) ^ (uom?.GetHashCode() ?? 0);

        /// <summary>
        /// Static object.Equals handles nulls first (two nulls are equal, one null is not) and then
        /// calls the virtual Equals, which reaches Equals(Area).
        /// </summary>
        public static bool operator ==(Area left, Area right) => Equals(left, right);

        public static bool operator !=(Area left, Area right) => !Equals(left, right);

        /// <summary>
        /// Number and unit are joined with no separator; the number's text comes from
        /// ToStringConverters.DoubleToString.
        /// </summary>
        public override string ToString() => ToStringConverters.DoubleToString(area) + uom;
    }

    public class EGB_AdresStalegoPobytu : EGB_OgolnyObiekt
    {
        public string kraj { get; set; }

        public string miejscowosc { get; set; }

        public string kodPocztowy { get; set; }
        public string ulica { get; set; }
        public string numerPorzadkowy { get; set; }
        public string numerLokalu { get; set; }

        /// <summary>
        /// adres do doręczeń elektronicznych
        /// </summary>
        public string eDoreczenie { get; set; }

        /// <summary>
        /// Joins the non-empty values of miejscowosc, ulica, numerPorzadkowy and numerLokalu with
        /// spaces, prefixing numerLokalu with a slash; kraj, kodPocztowy and eDoreczenie are left
        /// out. With "A", "B", "5" and "3" the result is "A B 5 /3", the space before the slash
        /// coming from the join; all empty gives "".
        /// </summary>
        public override string ToString()
        {
            var lst = new List<string>();

            if (!string.IsNullOrEmpty(miejscowosc)) lst.Add(miejscowosc);
            if (!string.IsNullOrEmpty(ulica)) lst.Add(ulica);
            if (!string.IsNullOrEmpty(numerPorzadkowy)) lst.Add(numerPorzadkowy);
            if (!string.IsNullOrEmpty(numerLokalu)) lst.Add($"/{numerLokalu}");

            return string.Join(" ", lst);
        }
    }

    public class EGB_AdresZameldowania : EGB_OgolnyObiekt
    {
        public string kraj { get; set; }

        public string miejscowosc { get; set; }

        public string kodPocztowy { get; set; }
        public string ulica { get; set; }
        public string numerPorzadkowy { get; set; }
        public string numerLokalu { get; set; }

        /// <summary>
        /// Same formatting as EGB_AdresStalegoPobytu.ToString: non-empty parts joined by spaces,
        /// numerLokalu prefixed by a slash, kraj and kodPocztowy omitted.
        /// </summary>
        public override string ToString()
        {
            var lst = new List<string> { };

            if (!string.IsNullOrEmpty(miejscowosc)) lst.Add(miejscowosc);
            if (!string.IsNullOrEmpty(ulica)) lst.Add(ulica);
            if (!string.IsNullOrEmpty(numerPorzadkowy)) lst.Add(numerPorzadkowy);
            if (!string.IsNullOrEmpty(numerLokalu)) lst.Add($"/{numerLokalu}");

            return string.Join(" ", lst);
        }
    }

    public class EGB_BlokBudynku : EGB_OgolnyObiekt, IGeometrable, IReferencable
    {
        public EGB_BlokBudynku()
        { 
        
        }

        /// <summary>
        /// rodzaj defaults to EGB_RodzajBloku.inny; oznaczenieBloku and both kondygnacja numbers
        /// stay unset.
        /// </summary>
        public EGB_BlokBudynku(GeometryBase geom, EGB_RodzajBloku rodzaj = EGB_RodzajBloku.inny) 
        {
            geometria = geom;
            rodzajBloku = rodzaj;
        }

        public GeometryBase geometria { get; set; }
        public EGB_RodzajBloku rodzajBloku { get; set; }
        public string oznaczenieBloku { get; set; }
        public System.Int32? numerNajwyzszejKondygnacji { get; set; }
        public System.Int32? numerNajnizszejKondygnacji { get; set; }
        public Link budynekZBlokiemBud { get; set; }

        /// <summary>
        /// Adds only a non-null geometria to the base checks.
        /// </summary>
        public override bool isValid()
        {
            if (!base.isValid()) return false;

            if (geometria == null) return false;

            return true;
        }
        
        /// <summary>
        /// Setting wraps the string in a new simple Link; reading returns that link's href and
        /// needs budynekZBlokiemBud to be non-null.
        /// </summary>
        public string Referenced
        {
            get { return budynekZBlokiemBud.href; }
            set { budynekZBlokiemBud = new Link(value, "simple", false); }
        }       
    }

    public class EGB_Budynek : EGB_OgolnyObiekt, IGeometrable
    {
        public EGB_Budynek () { }
        public EGB_Budynek (GeometryBase geom) { this.geometria = geom; }
        public string idBudynku { get; set; }

        public List<string> dokumentWlasnosci = new List<string>();
        
        public List<String> numerKW { get; set; } = new List<string>();

        public List<Link> dzialkaZabudowana { get; set; } = new List<Link>();

        public List<Link> adresyBudynku { get; set; } = new List<Link>();

        /// <summary>
        /// Typed view of geometria: null when the stored geometry is not a MultiSurface, while the
        /// setter writes straight into geometria, so both properties share one geometry.
        /// </summary>
        public MultiSurface MultiSurface
        {
            get
            {
                return geometria as MultiSurface;
            }
            set
            {
                geometria = value;
            }
        }

        public RodzajWgKST rodzajWgKST { get; set; }
        public int liczbaKondygnacjiNadziemnych { get; set; }
        public int liczbaKondygnacjiPodziemnych { get; set; }
        public Area powZabudowy { get; set; }

        public Area lacznaPowUzytkowaLokaliWyodrebnionych { get; set; }
        public Area lacznaPowUzytkowaLokaliNiewyodrebnionych { get; set; }
        public Area lacznaPowUzytkowaPomieszczenPrzynaleznych { get; set; }
        public string dodatkoweInformacje { get; set; }
        public GeometryBase geometria { get;  set; }

        /// <summary>
        /// Requires idBudynku and powZabudowy on top of the base checks; geometria and the
        /// kondygnacja counts are not checked.
        /// </summary>
        public override bool isValid()
        {
            if (!base.isValid()) return false;

            if (string.IsNullOrEmpty(idBudynku)) return false;
            if (powZabudowy == null) return false;

            return true;
        }
    }

    /// <summary>
    /// Derives from FeatureBase rather than EGB_OgolnyObiekt, so it gets no automatic identifier or
    /// start dates and keeps its own copies of those fields.
    /// </summary>
    public class EGB_Dokument : FeatureBase, IEGIB_Feature
    {
        public EGB_IdentyfikatorIIP idIIP { get; set; }
        public DateTime startObiekt { get; set; }
        public DateTime startWersjaObiekt { get; set; }
        public DateTime? koniecObiekt { get; set; }
        public string tytul { get; set; }
        public DateTime? dataDokumentu { get; set; }
        public string nazwaTworcyDokumentu { get; set; }
        public string opisDokumentu { get; set; }
        public EGB_RodzajDokumentu rodzajDokumentu { get; set; }
        public string sygnaturaDokumentu { get; set; }
        public string oznKancelaryjneDokumentu { get; set; }
        public CI.OnlineResource zasobSieciowy { get; set; }
        public EGB_Dokumenty zalaczniki { get; set; }

        /// <summary>
        /// opisDokumentu starts empty, so isValid fails until a non-empty value is assigned; idIIP
        /// is not created here and must be set by the caller.
        /// </summary>
        public EGB_Dokument()
        {
            opisDokumentu = "";
            zasobSieciowy = new CI.OnlineResource("");
        }

        /// <summary>
        /// Required fields are idIIP, tytul, opisDokumentu, sygnaturaDokumentu and
        /// oznKancelaryjneDokumentu; dataDokumentu, rodzajDokumentu and zalaczniki are not checked.
        /// </summary>
        public override bool isValid()
        {
            if (this.idIIP == null) return false;
            if (startObiekt == null) return false;
            if (string.IsNullOrEmpty(tytul)) return false;
            if (string.IsNullOrEmpty(opisDokumentu)) return false;
            if (string.IsNullOrEmpty(sygnaturaDokumentu)) return false;
            if (string.IsNullOrEmpty(oznKancelaryjneDokumentu)) return false;

            return true;
        }
    }

    /// <summary>
    /// Named list type used for zalaczniki; it adds nothing to List&lt;EGB_Dokument&gt;.
    /// </summary>
    public class EGB_Dokumenty : List<EGB_Dokument>
    {
        public EGB_Dokumenty()
        {

        }
    }

    public class EGB_DzialkaEwidencyjna : EGB_OgolnyObiekt, IGeometrable
    {
        public string idDzialki { get; set; }
        public GeometryBase geometria { get;  set; }
        public List<string> numerKW { get; set; } = new List<string>();
        public List<string> dokumentyWlasnosci { get; set; } = new List<string>();
        public Area poleEwidencyjne { get; set; }
        public EGB_ZapisPowDzialki dokladnoscReprezentacjiPola { get; set; }
        public string dodatkoweInformacje { get; set; }
        public List<EGB_Klasouzytek> klasouzytek { get; set; } = new List<EGB_Klasouzytek>();
        public Link JRG2 { get; set; }
        public List<Link> adresy { get; set; } = new List<Link>();
        public Link lokalizacjaDzialki { get; set; }
        public List<Link> punktyGranicy { get; set; } = new List<Link>();

        public EGB_DzialkaEwidencyjna() { }
        /// <summary>
        /// Only a Polygon (or a Surface, which derives from it) is kept: any other geometry, such
        /// as a MultiSurface, leaves geometria null, and isValid then returns false.
        /// </summary>
        public EGB_DzialkaEwidencyjna(GeometryBase geom) { this.geometria = geom as Polygon; }

        /// <summary>
        /// Beyond the base checks a record needs geometria, both JRG2 and lokalizacjaDzialki, an
        /// idDzialki, a poleEwidencyjne and at least one klasouzytek entry; the empty list set at
        /// construction fails the count check.
        /// </summary>
        public override bool isValid()
        {
            if (!base.isValid()) return false;

            if (geometria == null) return false;
            if (JRG2 == null) return false;
            if (lokalizacjaDzialki == null) return false;
            if (string.IsNullOrEmpty(idDzialki)) return false;
            if (poleEwidencyjne == null) return false;
            if (klasouzytek == null || klasouzytek.Count == 0) return false;

            return true;
        }
    }

    public class EGB_Etykieta : Etykieta, IEGIB_Feature
    {
        /// <summary>
        /// The position is passed unchanged to Etykieta; the parameterless constructor relies on
        /// the base default.
        /// </summary>
        public EGB_Etykieta(Point position) : base(position)
        {

        }
        public EGB_Etykieta():base()
        {

        }
    }

    public class EGB_IdentyfikatorIIP : IdentyfikatorIIP
    {
        /// <summary>
        /// Every constructor passes its arguments unchanged to the matching IdentyfikatorIIP
        /// constructor.
        /// </summary>
        public EGB_IdentyfikatorIIP() : base() { }
        public EGB_IdentyfikatorIIP(string nspace, string id, DateTime verId) : base(nspace, id, verId) { }
        public EGB_IdentyfikatorIIP(string id) : base(id) { }
        public EGB_IdentyfikatorIIP(IdentyfikatorIIP id) : base(id) { }
    }

    public class EGB_Instytucja : EGB_OgolnyObiekt, IEGB_Podmiot
    {
        public string nazwaPelna;
        public string nazwaSkrocona;
        public string regon;
        public EGB_StatusPodmiotuEwid status;
        public Link adresSiedziby;
        public List<Link> czlonekZarzaduWspolnoty = new List<Link>();

        /// <summary>
        /// Only nazwaPelna is required beyond the base checks; regon, status and adresSiedziby may
        /// be left unset.
        /// </summary>
        public override bool isValid()
        {
            if (!base.isValid()) return false;

            if (string.IsNullOrEmpty(nazwaPelna)) return false;

            return true;
        }
    }

    /// <summary>
    /// Groups three alternative links; it does not derive from EGB_OgolnyObiekt, so it has no
    /// identifier, dates or isValid of its own.
    /// </summary>
    public class EGB_JednostkaRejestrowa : IEGIB_Feature
    {
        public Link JRG, JRL, JRBudynkow;
        public EGB_JednostkaRejestrowa() { }
        /// <summary>
        /// Returns the first non-null link in the fixed order JRG, JRL, JRBudynkow, or null when
        /// none is set; with JRL and JRBudynkow both set, JRL is returned.
        /// </summary>
        public Link Aktywny
        {
            get
            {
                if(JRG != null) return JRG;
                if(JRL != null) return JRL;
                if(JRBudynkow != null) return JRBudynkow;
                
                return null;
            }
        }
    }

    public class EGB_JednostkaRejestrowaBudynkow : EGB_OgolnyObiekt
    {
        public string idJednostkiRejestrowej;
        public EGB_GrupaRej grupaRejestrowa;
        public Link JRGZwiazanaZJRB; //EGB_DZIALKAEWIDENCYJNA
        public Link lokalizacjaJRB; //EGB_BUDYNEK

        /// <summary>
        /// Checks only idJednostkiRejestrowej; both links may stay null.
        /// </summary>
        public override bool isValid()
        {
            if (!base.isValid()) return false;

            if (string.IsNullOrEmpty(idJednostkiRejestrowej)) return false;

            return true;
        }
    }

    public class EGB_JednostkaRejestrowaGruntow : EGB_OgolnyObiekt, IEGB_JednostkaRejestrowa
    {
        public string idJednostkiRejestrowej;
        public EGB_GrupaRej grupaRejestrowa;
        public Link lokalizacjaJRG; //EGB_DZIALKAEWIDENCYJNA

        /// <summary>
        /// A record must have both an idJednostkiRejestrowej and a lokalizacjaJRG link.
        /// </summary>
        public override bool isValid()
        {
            if (!base.isValid()) return false;

            if (string.IsNullOrEmpty(idJednostkiRejestrowej)) return false;
            if (lokalizacjaJRG == null) return false;

            return true;
        }
    }

    public class EGB_JednostkaRejestrowaLokali : EGB_OgolnyObiekt, IEGB_JednostkaRejestrowa
    {
        public string idJednostkiRejestrowej;
        public Int32 licznikUdzialuWNieruchomWspolnej;
        public Int32 mianownikUdzialuWNieruchomWspolnej;
        public EGB_GrupaRej grupaRejestrowa;
        public Link JRGZwiazanaZJRL; //EGB_DZIALKAEWIDENCYJNA;
        public Link nieruchomoscWspolnaDlaLokalu; //EGB_LOKALSAMODZIELNY
        public Link lokalizacjaJRL; //EGB_LOKALSAMODZIELNY

        /// <summary>
        /// A zero mianownikUdzialuWNieruchomWspolnej is rejected, and zero is the field's default,
        /// so a new object stays invalid until it is set; licznikUdzialuWNieruchomWspolnej is not
        /// checked.
        /// </summary>
        public override bool isValid()
        {
            if (!base.isValid()) return false;

            if (string.IsNullOrEmpty(idJednostkiRejestrowej)) return false;
            if (mianownikUdzialuWNieruchomWspolnej == 0) return false;

            return true;
        }
    }

    public class EGB_Klasouzytek : IEGIB_Feature
    {
        /// <summary>
        /// z zalacznika nr 4 do Rozporządzenia:
        /// oznaczenia OFU - 1.Kategorie gruntów
        /// oznaczenia OZU - 2.Gleboznawcza klasyfikacja gruntów
        /// oznaczenia OZK - 3.Klasa bonitacyjna gruntów
        /// </summary>
        public EGB_OFU OFU { get; set; }
        /// <summary>
        /// OZU and OZK are nullable, so an entry can carry only OFU; OFU is a non-nullable enum and
        /// holds the value 0 until it is assigned.
        /// </summary>
        public EGB_OZU? OZU { get; set; }
        public EGB_OZK? OZK { get; set; }

        public Area powierzchnia { get; set; }

        public EGB_Klasouzytek() { }
        /// <summary>
        /// Sets only OFU and powierzchnia; OZU and OZK stay null.
        /// </summary>
        public EGB_Klasouzytek(EGB_OFU ofu, Area pow)
        {
            OFU = ofu;
            powierzchnia = pow;
        }
    }

    public class EGB_KonturKlasyfikacyjny : EGB_OgolnyObiekt, IGeometrable
    {
        public EGB_KonturKlasyfikacyjny(){}
        public EGB_KonturKlasyfikacyjny(Polygon geom) { this.polygon = geom; }
        /// <summary>
        /// Typed view of geometria: null unless the stored geometry is a Polygon, a Surface
        /// counting as one because it derives from Polygon.
        /// </summary>
        public Polygon polygon
        {
            get
            {
                return geometria as global::BDOT500.DataModel.Geometry.Polygon;
            }
            set
            {
                geometria = value;
            }
        }

        public string idKonturu { get; set; }
        /// <summary>
        /// Unlike in EGB_Klasouzytek, ozu and ozk are non-nullable here, and isValid checks
        /// neither.
        /// </summary>
        public EGB_OZU ozu { get; set; }
        public EGB_OZK ozk { get; set; }
        public Link lokalizacjaKonturu { get;  set; }

        public GeometryBase geometria { get; set; }

        public override bool isValid()
        {
            if (!base.isValid()) return false;
            if (geometria == null) return false;
            if (string.IsNullOrEmpty(idKonturu)) return false;

            return true;
        }
    }

    public class EGB_LokalSamodzielny : EGB_OgolnyObiekt
    {
        public List<string> dokumentWlasnosci=new List<string>();
        public string idLokalu;
        public List<string> numerKW= new List<string>();
        public EGB_RodzajLokalu rodzajLokalu;
        public Area powUzytkowaLokalu;
        public int? liczbaPomieszczenPrzynaleznych;
        public Area powPomieszczenPrzynaleznychDoLokalu;
        public List<Link> pomPrzynalezne = new List<Link>();
        public int? nrKondygnacji;
        public string dodatkoweInformacje;
        public Link budynekZWyodrebnionymLokalem;
        public Link JRdlaLokalu;
        public Link adresLokalu;

        /// <summary>
        /// Requires idLokalu and powUzytkowaLokalu; an Area holding 0 passes, and only a null Area
        /// fails.
        /// </summary>
        public override bool isValid()
        {
            if (!base.isValid()) return false;
            if (string.IsNullOrEmpty(idLokalu)) return false;

            if (powUzytkowaLokalu == null) return false;
            return true;
        }
    }

    public class EGB_RodzajLokaluExtender
    {
        /// <summary>
        /// Gives the text to Enum.TryParse (ignoring case) first; if that fails, an integer that is
        /// a defined member is cast to the enum. Anything else, including null, throws
        /// ArgumentException with the input in the message.
        /// </summary>
        public static EGB_RodzajLokalu FromString(string znak)
        {
            EGB_RodzajLokalu result;

            if (Enum.TryParse(znak, ignoreCase: true, out result))
            {
                return result;
            }

            if(int.TryParse(znak,out int int_result) && Enum.IsDefined(typeof(EGB_RodzajLokalu), int_result))
            { 
                return (EGB_RodzajLokalu)int_result;
            }

            throw new ArgumentException("Nieprawidłowa wartośc w EGB_RodzajLokalu: " + znak);
        }

        /// <summary>
        /// Writes the member's numeric value, so a member with value 3 becomes "3", which
        /// FromString reads back to the same member.
        /// </summary>
        public static string ToString(EGB_RodzajLokalu lokal)
        {
            return ((int)lokal).ToString();
        }
    }

    /// <summary>
    /// Has no isValid override, so only the base identifier and date checks apply.
    /// </summary>
    public class EGB_Malzenstwo : EGB_OgolnyObiekt, IEGB_Podmiot
    {
        public Link osobaFizyczna2;
        public Link osobaFizyczna3; //EGB_OSOBAFIZYCZNA
        public EGB_StatusPodmiotuEwid status;
    }

    public class EGB_ObiektTrwaleZwiazanyZBudynkiem : EGB_OgolnyObiekt, IGeometrable, IReferencable, IDirectionable
    {
        public EGB_ObiektTrwaleZwiazanyZBudynkiem()
        {
            poliliniaKierunkowa = null;
        }
        /// <summary>
        /// rodzaj defaults to EGB_RodzajObiektuZwiazanegoZBudynkiem.schody when omitted;
        /// poliliniaKierunkowa starts null in both constructors.
        /// </summary>
        public EGB_ObiektTrwaleZwiazanyZBudynkiem(GeometryBase geom, EGB_RodzajObiektuZwiazanegoZBudynkiem rodzaj = EGB_RodzajObiektuZwiazanegoZBudynkiem.schody) 
        { 
            geometria = geom;
            this.rodzaj = rodzaj;
            poliliniaKierunkowa = null;
        }

        public GeometryBase geometria { get; set; }

        public EGB_RodzajObiektuZwiazanegoZBudynkiem rodzaj { get; set; }
        public Link budynekZElementamiZwiazanymi { get; set; }

        public GeometryBase poliliniaKierunkowa { get; set; }

        public override bool isValid()
        {
            if (!base.isValid()) return false;

            if (geometria == null) return false;

            return true;
        }
        /// <summary>
        /// The setter wraps the string in a new simple Link; the getter returns that Link's
        /// ToString() and needs budynekZElementamiZwiazanymi to be non-null.
        /// </summary>
        public string Referenced
        {
            get { return budynekZElementamiZwiazanymi.ToString(); }
            set { budynekZElementamiZwiazanymi = new Link(value, "simple", false); }
        }
    }

    public class EGB_ObrebEwidencyjny : EGB_OgolnyObiekt, IGeometrable
    {
        public EGB_ObrebEwidencyjny() {}
        public EGB_ObrebEwidencyjny(MultiSurface geom) { this.multiSurface = geom; }
        /// <summary>
        /// Typed view of geometria: null unless the stored geometry is a MultiSurface.
        /// </summary>
        public MultiSurface multiSurface 
        {
            get
            {
                return geometria as MultiSurface;
            }
            set
            {
                geometria = value;
            }
        }

        public string idObrebu { get; set; }
        public string nazwaWlasna { get; set; }
        public Link lokalizacjaObrebu { get; set; }

        public GeometryBase geometria { get;  set; }

        /// <summary>
        /// Requires idObrebu, nazwaWlasna and lokalizacjaObrebu; geometria is not checked.
        /// </summary>
        public override bool isValid()
        {
            if (!base.isValid()) return false;
            if (string.IsNullOrEmpty(idObrebu)) return false;
            if (string.IsNullOrEmpty(nazwaWlasna)) return false;
            if (lokalizacjaObrebu == null) return false;

            return true;
        }
    }

    /// <summary>
    /// Shared base: every override of isValid in these classes calls this one first and then checks
    /// its own fields.
    /// </summary>
    public abstract class EGB_OgolnyObiekt : FeatureBase, IEGIB_Feature, IDatable
    {
        /// <summary>
        /// Each new object gets a new EGB_IdentyfikatorIIP and both start stamps from the local
        /// clock (DateTime.Now, not UTC). The two stamps come from separate calls, so they can
        /// differ slightly.
        /// </summary>
        protected EGB_OgolnyObiekt()
        {
            this.idIIP = new EGB_IdentyfikatorIIP();
            startObiekt = DateTime.Now;
            startWersjaObiekt = DateTime.Now;
        }

        public EGB_IdentyfikatorIIP idIIP { get; set; }
        public System.DateTime startObiekt { get; set; }
        public System.DateTime startWersjaObiekt { get; set; }
        public DateTime? koniecWersjaObiekt { get; set; }
        public DateTime? koniecObiekt { get; set; }
        /// <summary>
        /// dokument2 and operatTechniczny2 are never initialized, so they are null until assigned.
        /// </summary>
        public List<Link> dokument2 { get; set; } // Link do EGB_DOKUMENT
        public List<Link> operatTechniczny2 { get; set; } // EGB_OPERATTECHNICZNY
        public Link podstawaUtworzeniaWersjiObiektu { get; set; }
        public Link podstawaUsunieciaObiektu { get; set; }

        public override bool isValid()
        {
            if (this.idIIP == null) return false;
            if (startObiekt == null) return false;
            if (startWersjaObiekt == null) return false;

            return true;
        }

        /// <summary>
        /// Starts a new version by setting wersjaId to the current local time; idIIP must be
        /// non-null, which the constructor provides unless the property is later set to null.
        /// </summary>
        public override void updateVersion()
        {
            this.idIIP.wersjaId = DateTime.Now;
        }
    }

    public class EGB_OperatTechniczny : FeatureBase, IEGIB_Feature
    {
        /// <summary>
        /// Sets only zasobSieciowy; idIIP stays null, so isValid fails until an identifier is
        /// assigned.
        /// </summary>
        public EGB_OperatTechniczny()
        {
            zasobSieciowy = new CI.OnlineResource("");
        }

        public EGB_IdentyfikatorIIP idIIP { get; set; }
        public DateTime startObiekt { get; set; }
        public DateTime? koniecObiekt { get; set; }
        public DateTime dataPrzyjeciaDoPZGIK { get; set; }
        public DateTime dataSporzadzenia { get; set; }
        public string identyfikatorOperatuWgPZGIK { get; set; }
        public string nazwaTworcy { get; set; } 
        public string opisOperatu { get; set; }
        public CI.OnlineResource zasobSieciowy { get; set; }

        /// <summary>
        /// Requires idIIP and identyfikatorOperatuWgPZGIK; nazwaTworcy and opisOperatu are not
        /// checked.
        /// </summary>
        public override bool isValid()
        {
            if (this.idIIP == null) return false;
            if (startObiekt == null) return false;
            if (dataPrzyjeciaDoPZGIK == null) return false;
            if (dataSporzadzenia == null) return false;
            if (string.IsNullOrEmpty(identyfikatorOperatuWgPZGIK)) return false;

            return true;
        }
    }
}
