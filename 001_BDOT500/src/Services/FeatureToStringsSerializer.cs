/*
 * Turns one feature object from the BDOT500, EGIB, GESUT, OG or PRG data models into a flat list
 * of text lines of the form key:value. ToStrings is the only public entry: it writes a Type line
 * with the runtime class name, then picks an Add overload by pattern matching. Each Add overload
 * writes the fields its class declares and then tests for more specific subtypes, calling the
 * overload for the first match, so lines run from shared fields to subtype fields. Nested
 * references and collections are packed into one value with separators: '|' inside a link or
 * land-use class, '!' between list items, '@' between parts of a subject or registration unit, '_'
 * between an area and its unit. Geometries become XML text through GeometryToXmlStringSerializer.
 * The only state is two static counters that number the labels and geometries of a graphic
 * presentation.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using System;
using System.Text;
using System.Globalization;
using System.Linq;
using System.Collections.Generic;
using BDOT500.DataModel.GESUT;
using Geometry = BDOT500.GML.Geometry;
using EGIB = BDOT500.DataModel.EGIB;
using OG = BDOT500.DataModel.OG;
using PRG = BDOT500.DataModel.PRG;

namespace BDOT500.Services
{
  /// <summary>
  /// Every member is static, so callers use ToStrings directly and no instance is needed; the only
  /// mutable data are the e_nr and g_nr counters further down.
  /// </summary>
  public class FeatureToStringsSerializer
  {
    /// <summary>
    /// Returns the lines for one feature. The first line always carries the runtime class name,
    /// e.g. "Type:EGB_Budynek", and everything after it comes from the matching Add overload. A
    /// feature whose type matches no case still yields that single Type line. A null feature fails
    /// with NullReferenceException at GetType, before any case is tried.
    /// </summary>
    public static List<string> ToStrings(FeatureBase feature)
    {
      List<string> tekst = new List<string>();
      // Inserting at index 0 of an empty list is the same as appending; either way the Type line
      // is always the first line, and every helper appends after it.
      tekst.Insert(0, "Type:" + feature.GetType().Name.ToString());

      // Type patterns are tried top to bottom and the first match wins. The compiler rejects a
      // case that an earlier case already covers, so a new subtype has to be listed above any of
      // its base types.
      switch (feature)
      {
        case OT_ObiektBDOT500 obiektBDOT500:
          Add(obiektBDOT500, ref tekst);
          break;
        // No Add overload in this class takes OT_PrezentacjaGraficzna itself, so this call binds
        // to an overload declared for a base type; the EGB_ and GES_ presentation cases below bind
        // the same way.
        case OT_PrezentacjaGraficzna prezentacjaGraficzna:
          Add(prezentacjaGraficzna, ref tekst);
          break;
        // EGB_OgolnyObiekt stands for a large family of EGIB classes; its Add overload writes the
        // shared lines and then does the further subtype dispatch.
        case EGB_OgolnyObiekt egb_OgolnyObiekt:
          Add(egb_OgolnyObiekt, ref tekst);
          break;
        case EGB_PrezentacjaGraficzna egb_PrezentacjaGraficzna:
          Add(egb_PrezentacjaGraficzna, ref tekst);
          break;
        case EGB_Zmiana egb_Zmiana:
          Add(egb_Zmiana, ref tekst);
          break;
        case EGB_Dokument egb_Dokument:
          Add(egb_Dokument, ref tekst);
          break;
        case EGB_OperatTechniczny egb_OperatTechniczny:
          Add(egb_OperatTechniczny, ref tekst);
          break;
        case GES_OgolnyObiekt ges_OgolnyObiekt:
          Add(ges_OgolnyObiekt, ref tekst);
          break;
        case GES_PrezentacjaGraficzna ges_PrezentacjaGraficzna:
          Add(ges_PrezentacjaGraficzna, ref tekst);
          break;
        case OG.OG_OsnowaGeodezyjna osnowaGeodezyjna:
          Add(osnowaGeodezyjna, ref tekst);
          break;
        case PRG.PRG_OgolnyObiekt prg_OgolnyObiekt:
          Add(prg_OgolnyObiekt, ref tekst);
          break;
      }

      return tekst;
    }

    /// <summary>
    /// Writes an operat record. The ID line appears only when idIIP is set and the end date only
    /// when present. The other dates and all texts are always written, so a null text still
    /// produces its key with nothing after the colon, e.g. "nazwaTworcy:".
    /// </summary>
    private static void Add(EGB_OperatTechniczny egb_ot, ref List<string>result)
    {
      if(egb_ot.idIIP != null)
        result.Add("ID:" + egb_ot.idIIP.ToString());
      // Every date in this class is formatted with the shared DataFormatProvider.Format, so dates
      // render the same way whichever model family they come from.
      result.Add("startObiekt:" + egb_ot.startObiekt.ToString(DataFormatProvider.Format));
      if (egb_ot.koniecObiekt.HasValue)
        result.Add("koniecObiekt:" + egb_ot.koniecObiekt.Value.ToString(DataFormatProvider.Format));
      result.Add("dataPrzyjeciaDoPZGIK:" + egb_ot.dataPrzyjeciaDoPZGIK.ToString(DataFormatProvider.Format));
      result.Add("dataSporzadzenia:" + egb_ot.dataSporzadzenia.ToString(DataFormatProvider.Format));
      result.Add("identyfikatorOperatuWgPZGIK:" + egb_ot.identyfikatorOperatuWgPZGIK);
      result.Add("nazwaTworcy:" + egb_ot.nazwaTworcy);
      result.Add("opisOperatu:" + egb_ot.opisOperatu);
      // Here the network resource line needs both the object and a non-empty resource string. The
      // EGB_Dokument overload below writes it whenever the object exists, even if the resource is
      // empty.
      if (egb_ot.zasobSieciowy != null && !String.IsNullOrEmpty(egb_ot.zasobSieciowy.resource))
        result.Add("zasobSieciowy:" + egb_ot.zasobSieciowy.resource);
    }

    /// <summary>
    /// Writes a document record in a fixed key order: ID and dates first, then title, author and
    /// description, then rodzajDokumentu rendered through EGB_RodzajDokumentuExtender, then the
    /// signature, office mark, resource and attachments.
    /// </summary>
    private static void Add(EGB_Dokument egb_doc, ref List<string> result)
    {
      if (egb_doc.idIIP != null)
        result.Add("ID:" + egb_doc.idIIP.ToString());
      result.Add("startObiekt:" + egb_doc.startObiekt.ToString(DataFormatProvider.Format));
      result.Add("startWersjaObiekt:" + egb_doc.startWersjaObiekt.ToString(DataFormatProvider.Format));
      if (egb_doc.koniecObiekt.HasValue)
        result.Add("koniecObiekt:" + egb_doc.koniecObiekt.Value.ToString(DataFormatProvider.Format));
      result.Add("tytul:" + egb_doc.tytul);
      if (egb_doc.dataDokumentu.HasValue)
        result.Add("dataDokumentu:" + egb_doc.dataDokumentu.Value.ToString(DataFormatProvider.Format));
      result.Add("nazwaTworcyDokumentu:" + egb_doc.nazwaTworcyDokumentu);
      result.Add("opisDokumentu:" + egb_doc.opisDokumentu);
      result.Add("rodzajDokumentu:" + EGB_RodzajDokumentuExtender.ToString(egb_doc.rodzajDokumentu));
      result.Add("sygnaturaDokumentu:" + egb_doc.sygnaturaDokumentu);
      result.Add("oznKancelaryjneDokumentu:" + egb_doc.oznKancelaryjneDokumentu);
      if (egb_doc.zasobSieciowy != null)
      {
        result.Add("zasobSieciowy:" + egb_doc.zasobSieciowy.resource);
      }
      // The attachments line is written on every call, even when the ToString overload returns an
      // empty string, so readers can rely on the key being present.
      result.Add("zalaczniki:" + ToString(egb_doc.zalaczniki));
    }

    #region PRG
    /// <summary>
    /// Writes the lifecycle fields shared by PRG objects and then hands over to the first matching
    /// subtype overload. Keys here start with a capital letter (IdIIP, StartObiekt, KoniecObiekt),
    /// unlike the EGIB, GESUT and BDOT500 overloads, which use ID and startObiekt, so a reader has
    /// to match keys per model family.
    /// </summary>
    private static void Add(PRG.PRG_OgolnyObiekt feature, ref List<string> result)
    {

      // Guards direct callers of this overload; through ToStrings a null feature has already
      // failed at GetType before reaching here.
      if (feature == null) return;

      // Written even when idIIP is null: the null-conditional gives null, and concatenating null
      // adds nothing, so the line reads just "IdIIP:".
      result.Add("IdIIP:" + feature.idIIP?.ToString());
      result.Add("StartObiekt:" + feature.startObiekt.ToString(DataFormatProvider.Format));
      result.Add("StartWersjaObiekt:" + feature.startWersjaObiekt.ToString(DataFormatProvider.Format));

      if (feature.koniecWersjaObiekt.HasValue)
      {
        result.Add("KoniecWersjaObiekt:" + feature.koniecWersjaObiekt.Value.ToString(DataFormatProvider.Format));
      }
      if (feature.koniecObiekt.HasValue)
      {
        result.Add("KoniecObiekt:" + feature.koniecObiekt.Value.ToString(DataFormatProvider.Format));
      }
      // Null and empty strings are both skipped, so DodatkoweInformacje appears only when it has
      // content.
      if (!string.IsNullOrEmpty(feature.dodatkoweInformacje))
      {
        result.Add("DodatkoweInformacje:" + feature.dodatkoweInformacje);
      }
      // Only one of the three subtype overloads runs; a PRG object of any other type keeps just
      // the common lines above.
      if (feature is PRG.PRG_JednostkaAdministracyjna jednostkaAdministracyjna)
      {
        Add(jednostkaAdministracyjna, ref result);
      }
      else if (feature is PRG.PRG_AdresNieruchomosci adresNieruchomosci)
      {
        Add(adresNieruchomosci, ref result);
      }
      else if (feature is PRG.PRG_UlicaPlac ulicaPlac)
      {
        Add(ulicaPlac, ref result);
      }

    }
    /// <summary>
    /// Adds the fields of an administrative unit. Type, code and name are always written; regon
    /// only when non-empty. The area is formatted with the invariant culture, so the text does not
    /// change with the machine's regional settings; for a number the decimal separator stays a dot.
    /// </summary>
    private static void Add(PRG.PRG_JednostkaAdministracyjna feature, ref List<string> result)
    {

      result.Add("TypJednostki:" + feature.typJednostki.ToString());
      result.Add("KodJednostki:" + feature.kodJednostki);
      result.Add("NazwaJednostki:" + feature.nazwaJednostki);
      result.Add("Powierzchnia:" + feature.powierzchnia.ToString(CultureInfo.InvariantCulture));
      if (!string.IsNullOrEmpty(feature.regon))
      {
        result.Add("Regon:" + feature.regon.ToString());
      }
      // Geometry is optional here. When present it is wrapped by Geometry_GML_Wrapper.Create,
      // turned into XML text by GeometryToXmlStringSerializer, and that whole text becomes the
      // value after "Geometria:".
      if (feature.geometria != null)
      {
        string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria));
        result.Add("Geometria:" + geometria);
      }

    }
    /// <summary>
    /// Town name and house number are always written. The town and street identifiers, street name,
    /// postcode and teryt only appear when non-empty, so an address without a street produces no
    /// NazwaUlicy line at all.
    /// </summary>
    private static void Add(PRG.PRG_AdresNieruchomosci feature, ref List<string> result)
    {
      result.Add("NazwaMiejscowosci:" + feature.nazwaMiejscowosci);
      if (!string.IsNullOrEmpty(feature.idMiejscowosci))
        result.Add("IdMiejscowosci:" + feature.idMiejscowosci);
      if (!string.IsNullOrEmpty(feature.nazwaUlicy))
        result.Add("NazwaUlicy:" + feature.nazwaUlicy);
      if (!string.IsNullOrEmpty(feature.idNazwyUlicy))
        result.Add("IdNazwyUlicy:" + feature.idNazwyUlicy);
      result.Add("NumerPorzadkowy:" + feature.numerPorzadkowy);
      if (!string.IsNullOrEmpty(feature.kodPocztowy))
        result.Add("KodPocztowy:" + feature.kodPocztowy);
      if (!string.IsNullOrEmpty(feature.teryt))
        result.Add("Teryt:" + feature.teryt);
      if (feature.geometria != null)
      {
        string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria));
        result.Add("Geometria:" + geometria);
      }

    }

    /// <summary>
    /// Unlike the address overload, NazwaUlicy is always written here, even when empty, while the
    /// identifiers and teryt are still skipped when empty. The geometry follows the same optional
    /// rule as the other PRG overloads.
    /// </summary>
    private static void Add(PRG.PRG_UlicaPlac feature, ref List<string> result)
    {

      result.Add("TypObiektu:" + feature.typObiektu.ToString());
      result.Add("NazwaMiejscowosci:" + feature.nazwaMiejscowosci);
      if (!string.IsNullOrEmpty(feature.idMiejscowosci))
        result.Add("IdMiejscowosci:" + feature.idMiejscowosci);
      result.Add("NazwaUlicy:" + feature.nazwaUlicy);
      if (!string.IsNullOrEmpty(feature.idNazwyUlicy))
        result.Add("IdNazwyUlicy:" + feature.idNazwyUlicy);
      if (!string.IsNullOrEmpty(feature.teryt))
        result.Add("Teryt:" + feature.teryt);
      if (feature.geometria != null)
      {
        string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria));
        result.Add("Geometria:" + geometria);
      }
    }
#endregion

    #region OG

    /// <summary>
    /// Writes the fields shared by every control point: geometry first when present, then number
    /// and class, then each optional field only when it has a value, and finally the subtype lines.
    /// The keys for the four height fields add underscores that the property names lack, e.g.
    /// property H_PLEVRF2007NH is written as "H_PL_EVRF2007NH:". These heights and the position
    /// error use the invariant culture.
    /// </summary>
    private static void Add(OG.OG_OsnowaGeodezyjna feature, ref List<string> result)
    {
      // Guards direct callers; through ToStrings a null feature fails at GetType first.
      if (feature == null) return;
      if (feature.Geometry != null)
      {
        string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.Geometry));
        result.Add("Geometria:" + geometria);
      }
      result.Add("NumerPunktu:" + feature.NumerPunktu);
      result.Add("KlasaOsnowy:" + feature.KlasaOsnowy.ToString());
      // StanZnaku and TypStabilizacji are written through the parameterless ToString of their
      // value, with no extension mapping as used for EGIB and BDOT500 kinds.
      if (feature.StanZnaku.HasValue)
      {
        result.Add("StanZnaku:" + feature.StanZnaku.Value.ToString());
      }
      if (feature.TypStabilizacji.HasValue)
      {
        result.Add("TypStabilizacji:" + feature.TypStabilizacji.Value.ToString());
      }
      if (!string.IsNullOrEmpty(feature.OpisTopograficzny))
      {
        result.Add("OpisTopograficzny:" + feature.OpisTopograficzny);
      }
      if (feature.BladPolozenia.HasValue)
      {
        result.Add("BladPolozenia:" + feature.BladPolozenia.Value.ToString(CultureInfo.InvariantCulture));
      }
      if (feature.H_PLEVRF2007NH.HasValue)
      {
        result.Add("H_PL_EVRF2007NH:" + feature.H_PLEVRF2007NH.Value.ToString(CultureInfo.InvariantCulture));
      }
      if (feature.MH_PLEVRF2007NH.HasValue)
      {
        result.Add("MH_PL_EVRF2007NH:" + feature.MH_PLEVRF2007NH.Value.ToString(CultureInfo.InvariantCulture));
      }
      if (feature.H_PLKRON86NH.HasValue)
      {
        result.Add("H_PL_KRON86NH:" + feature.H_PLKRON86NH.Value.ToString(CultureInfo.InvariantCulture));
      }
      if (feature.MH_PLKRON86NH.HasValue)
      {
        result.Add("MH_PL_KRON86NH:" + feature.MH_PLKRON86NH.Value.ToString(CultureInfo.InvariantCulture));
      }

      // At most one subtype overload runs. Order matters only if one of these types derives from
      // another: an earlier base type would catch its subtypes, and an if/else chain gets no
      // compiler warning about that.
      if (feature is OG.OG_OsnowaPozioma osnowaPozioma)
      {
        Add(osnowaPozioma, ref result);
      }
      else if (feature is OG.OG_OsnowaWysokosciowa osnowaWysokosciowa)
      {
        Add(osnowaWysokosciowa, ref result);
      }
      else if (feature is OG.OG_OsnowaMagnetyczna osnowaMagnetyczna)
      {
        Add(osnowaMagnetyczna, ref result);
      }
      else if (feature is OG.OG_OsnowaGrawimetryczna osnowaGrawimetryczna)
      {
        Add(osnowaGrawimetryczna, ref result);
      }
    }
    /// <summary>
    /// Adds the Strefa2000 value when it has one; otherwise a horizontal point contributes nothing
    /// beyond the shared lines.
    /// </summary>
    private static void Add(OG.OG_OsnowaPozioma feature, ref List<string> result)
    {
      if (feature.Strefa2000.HasValue)
      {
        result.Add("Strefa2000:" + feature.Strefa2000.Value.ToString());
      }
    }
    /// <summary>
    /// Each magnetic value is optional. They are appended by plain concatenation, which uses the
    /// value's parameterless ToString and so the current culture, unlike the invariant formatting
    /// used for heights in the shared overload.
    /// </summary>
    private static void Add(OG.OG_OsnowaMagnetyczna feature, ref List<string> result)
    {
      if (feature.Deklinacja.HasValue)
      {
        result.Add("Deklinacja:" + feature.Deklinacja.Value);
      }
      if (feature.BladDeklinacji.HasValue)
      {
        result.Add("BladDeklinacji:" + feature.BladDeklinacji.Value);
      }
      if (feature.Inklinacja.HasValue)
      {
        result.Add("Inklinacja:" + feature.Inklinacja.Value);
      }
      if (feature.BladInklinacji.HasValue)
      {
        result.Add("BladInklinacji:" + feature.BladInklinacji.Value);
      }
      if (feature.NatezeniePola.HasValue)
      {
        result.Add("NatezeniePola:" + feature.NatezeniePola.Value);
      }
      if (feature.BladNatezeniaPola.HasValue)
      {
        result.Add("BladNatezeniaPola:" + feature.BladNatezeniaPola.Value);
      }
      if (feature.EpokaWyznaczenia.HasValue)
      {
        result.Add("EpokaWyznaczenia:" + feature.EpokaWyznaczenia.Value);
      }
    }
    /// <summary>
    /// Same pattern as the magnetic overload: three optional values, each written only when set and
    /// each formatted with the current culture through concatenation.
    /// </summary>
    private static void Add(OG.OG_OsnowaGrawimetryczna feature, ref List<string> result)
    {
      if (feature.PrzyspieszenieSilyCiezkosci.HasValue)
      {
        result.Add("PrzyspieszenieSilyCiezkosci:" + feature.PrzyspieszenieSilyCiezkosci.Value);
      }
      if (feature.BladPrzyspieszenia.HasValue)
      {
        result.Add("BladPrzyspieszenia:" + feature.BladPrzyspieszenia.Value);
      }
      if (feature.GradientPrzyspieszenia.HasValue)
      {
        result.Add("GradientPrzyspieszenia:" + feature.GradientPrzyspieszenia.Value);
      }
    }
    /// <summary>
    /// Contributes no lines, so such a point is described only by what the OG_OsnowaGeodezyjna
    /// overload wrote, including any height fields set there.
    /// </summary>
    private static void Add(OG.OG_OsnowaWysokosciowa feature, ref List<string> result)
    {
    }
    #endregion

    #region EGIB
    /// <summary>
    /// Writes the lifecycle and basis fields every EGIB object shares, then dispatches to at most
    /// one subtype overload. Here the two start dates come before the ID line, whereas the operat,
    /// document, change and GESUT overloads put ID first. The document and operat lists appear only
    /// when they hold at least one entry, and the two basis references only when set.
    /// </summary>
    private static void Add(EGB_OgolnyObiekt feature, ref List<string> result)
    {
      result.Add("startObiekt:" + feature.startObiekt.ToString(DataFormatProvider.Format));
      result.Add("startWersjaObiekt:" + feature.startWersjaObiekt.ToString(DataFormatProvider.Format));
      if (feature.idIIP != null)
        result.Add("ID:" + feature.idIIP.ToString());
      if (feature.koniecWersjaObiekt.HasValue)
        result.Add("koniecWersjaObiekt:" + feature.koniecWersjaObiekt.Value.ToString(DataFormatProvider.Format));
      if (feature.koniecObiekt.HasValue)
        result.Add("koniecObiekt:" + feature.koniecObiekt.Value.ToString(DataFormatProvider.Format));
      // The Count test keeps an empty list from producing a bare "dokument2:" line; the same holds
      // for operatTechniczny2 below.
      if (feature.dokument2 != null && feature.dokument2.Count > 0)
        result.Add("dokument2:" + ToString(feature.dokument2));

      if (feature.operatTechniczny2 != null && feature.operatTechniczny2.Count > 0)
        result.Add("operatTechniczny2:" + ToString(feature.operatTechniczny2));
      if (feature.podstawaUtworzeniaWersjiObiektu != null)
        result.Add("podstawaUtworzeniaWersjiObiektu:" + ToString(feature.podstawaUtworzeniaWersjiObiektu));
      if (feature.podstawaUsunieciaObiektu != null)
        result.Add("podstawaUsunieciaObiektu:" + ToString(feature.podstawaUsunieciaObiektu));

      // A plain if/else chain: unlike a switch, the compiler does not flag a branch hidden by an
      // earlier base type, so a new subtype must go above any type it derives from. A type
      // matching no branch keeps only the shared lines written above.
      if (feature is EGB_PunktGraniczny punktGraniczny)
      {
        Add(punktGraniczny, ref result);
      }
      else if (feature is EGB_DzialkaEwidencyjna dzialkaEwidencyjna)
      {
        Add(dzialkaEwidencyjna, ref result);
      }
      else if (feature is EGB_JednostkaEwidencyjna jednostkaEwidencyjna)
      {
        Add(jednostkaEwidencyjna, ref result);
      }
      else if (feature is EGB_JednostkaRejestrowaBudynkow jednostkaRejestrowaBudynkow)
      {
        Add(jednostkaRejestrowaBudynkow, ref result);
      }
      else if (feature is EGB_JednostkaRejestrowaLokali jednostkaRejestrowaLokali)
      {
        Add(jednostkaRejestrowaLokali, ref result);
      }
      else if (feature is EGB_JednostkaRejestrowaGruntow jednostkaRejestrowaGruntow)
      {
        Add(jednostkaRejestrowaGruntow, ref result);
      }
      else if (feature is EGB_ObrebEwidencyjny obrebEwidencyjny)
      {
        Add(obrebEwidencyjny, ref result);
      }
      else if (feature is EGB_KonturUzytkuGruntowego konturUzytkuGruntowego)
      {
        Add(konturUzytkuGruntowego, ref result);
      }
      else if (feature is EGB_KonturKlasyfikacyjny konturKlasyfikacyjny)
      {
        Add(konturKlasyfikacyjny, ref result);
      }
      else if (feature is EGB_Budynek budynek)
      {
        Add(budynek, ref result);
      }
      else if (feature is EGB_BlokBudynku blokBudynku)
      {
        Add(blokBudynku, ref result);
      }
      else if (feature is EGB_ObiektTrwaleZwiazanyZBudynkiem obiektTrwaleZwiazanyZBudynkiem)
      {
        Add(obiektTrwaleZwiazanyZBudynkiem, ref result);
      }
      else if (feature is EGB_AdresNieruchomosci adresNieruchomosci)
      {
        Add(adresNieruchomosci, ref result);
      }
      else if (feature is EGB_AdresPodmiotu adresPodmiotu)
      {
        Add(adresPodmiotu, ref result);
      }
      else if (feature is EGB_PodmiotGrupowy podmiotGrupowy)
      {
        Add(podmiotGrupowy, ref result);
      }
      else if (feature is EGB_WspolnotaGruntowa wspolnotaGruntowa1)
      {
        Add(wspolnotaGruntowa1, ref result);
      }
      else if (feature is EGB_LokalSamodzielny lokalSamodzielny)
      {
        Add(lokalSamodzielny, ref result);
      }
      else if (feature is EGB_PomieszczeniePrzynalezneDoLokalu pomieszczeniePrzynalezneDoLokalu)
      {
        Add(pomieszczeniePrzynalezneDoLokalu, ref result);
      }
      else if (feature is EGB_UdzialWeWlasnosci udzialWeWlasnosci)
      {
        Add(udzialWeWlasnosci, ref result);
      }
      else if (feature is EGB_UdzialWeWladaniu udzialWeWladaniu)
      {
        Add(udzialWeWladaniu, ref result);
      }
      else if (feature is EGB_Instytucja instytucja)
      {
        Add(instytucja, ref result);
      }
      else if (feature is EGB_OsobaFizyczna osobaFizyczna)
      {
        Add(osobaFizyczna, ref result);
      }
      else if (feature is EGB_Malzenstwo malzenstwo)
      {
        Add(malzenstwo, ref result);
      }
    }
    
    /// <summary>
    /// Geometry comes first and is passed to the wrapper without a null test, whereas
    /// poliliniaKierunkowa is optional. The kind is written as the text returned by
    /// EGB_RodzajObiektuZwiazanegoZBudynkiemExtensions.NaZnak, and the building reference through a
    /// ToString overload.
    /// </summary>
    private static void Add(EGB_ObiektTrwaleZwiazanyZBudynkiem otz, ref List<string> result)
    {
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(otz.geometria));
      result.Add("Geometria:" + geometria);
      result.Add("rodzaj:" + EGB_RodzajObiektuZwiazanegoZBudynkiemExtensions.NaZnak(otz.rodzaj));
      result.Add("budynekZElementamiZwiazanymi:" + ToString(otz.budynekZElementamiZwiazanymi));
      if (otz.poliliniaKierunkowa != null)
      {
        string polilKier = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(otz.poliliniaKierunkowa));
        result.Add("poliliniaKierunkowa:" + polilKier);
      }
    }
    /// <summary>
    /// Writes the block's geometry, label, kind via EGB_RodzajBlokuExtensions.NaZnak, top and
    /// bottom storey numbers and the building reference, each line unconditionally, so any null
    /// value leaves its key with nothing after the colon.
    /// </summary>
    private static void Add(EGB_BlokBudynku bu, ref List<string> result)
    {
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(bu.geometria));
      result.Add("Geometria:" + geometria);
      result.Add("oznaczenieBloku:" + bu.oznaczenieBloku);
      result.Add("rodzajBloku:" + EGB_RodzajBlokuExtensions.NaZnak(bu.rodzajBloku));
      result.Add("numerNajwyzszejKondygnacji:" + bu.numerNajwyzszejKondygnacji);
      result.Add("numerNajnizszejKondygnacji:" + bu.numerNajnizszejKondygnacji);
      result.Add("budynekZBlokiemBud:" + ToString(bu.budynekZBlokiemBud));
    }
    /// <summary>
    /// Every building field is written unconditionally, in this order: geometry, ID, kind via
    /// RodzajWgKSTExtensions.NaZnak, storey counts, area fields, land register number, extra info,
    /// then the ownership document, built-on parcel and address references, each through the
    /// matching ToString overload.
    /// </summary>
    private static void Add(EGB_Budynek bu, ref List<string> result)
    {
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(bu.geometria));
      result.Add("Geometria:" + geometria);
      result.Add("idBudynku:" + bu.idBudynku);
      result.Add("rodzajWgKST:" + RodzajWgKSTExtensions.NaZnak(bu.rodzajWgKST));
      result.Add("liczbaKondygnacjiNadziemnych:" + bu.liczbaKondygnacjiNadziemnych);
      result.Add("liczbaKondygnacjiPodziemnych:" + bu.liczbaKondygnacjiPodziemnych);
      result.Add("powZabudowy:" + ToString(bu.powZabudowy));
      result.Add("lacznaPowUzytkowaLokaliWyodrebnionych:" + ToString(bu.lacznaPowUzytkowaLokaliWyodrebnionych));
      result.Add("lacznaPowUzytkowaLokaliNiewyodrebnionych:" + ToString(bu.lacznaPowUzytkowaLokaliNiewyodrebnionych));
      result.Add("lacznaPowUzytkowaPomieszczenPrzynaleznych:" + ToString(bu.lacznaPowUzytkowaPomieszczenPrzynaleznych));
      result.Add("numerKW:" + ToString(bu.numerKW));
      result.Add("dodatkoweInformacje:" + bu.dodatkoweInformacje);
      result.Add("dokumentWlasnosci:" + ToString(bu.dokumentWlasnosci));
      result.Add("dzialkaZabudowana:" + ToString(bu.dzialkaZabudowana));
      result.Add("adresyBudynku:" + ToString(bu.adresyBudynku));
    }
    /// <summary>
    /// OZU goes through EGB_OZUExtensions.NaZnak while OZK is appended as it is; the location
    /// reference is packed by a ToString overload.
    /// </summary>
    private static void Add(EGB_KonturKlasyfikacyjny kk, ref List<string> result)
    {
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(kk.geometria));
      result.Add("Geometria:" + geometria);
      result.Add("idKonturu:" + kk.idKonturu);
      result.Add("lokalizacjaKonturu:" + ToString(kk.lokalizacjaKonturu));
      result.Add("OZU:" + EGB_OZUExtensions.NaZnak(kk.ozu));
      result.Add("OZK:" + kk.ozk);
    }
    /// <summary>
    /// Writes a land-use contour: geometry, ID, packed location reference and OFU as returned by
    /// EGB_OFUExtensions.NaZnak.
    /// </summary>
    private static void Add(EGB_KonturUzytkuGruntowego ug, ref List<string> result)
    {
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(ug.geometria));
      result.Add("Geometria:" + geometria);
      result.Add("idUzytku:" + ug.idUzytku);
      result.Add("lokalizacjaUzytku:" + ToString(ug.lokalizacjaUzytku));
      result.Add("OFU:" + EGB_OFUExtensions.NaZnak(ug.ofu));
    }
    /// <summary>
    /// Writes the district's geometry, ID, own name and packed location reference, all
    /// unconditionally.
    /// </summary>
    private static void Add(EGB_ObrebEwidencyjny de, ref List<string> result)
    {
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(de.geometria));
      result.Add("Geometria:" + geometria);
      result.Add("idObrebu:" + de.idObrebu);
      result.Add("nazwaWlasna:" + de.nazwaWlasna);
      result.Add("lokalizacjaObrebu:" + ToString(de.lokalizacjaObrebu));
    }
    /// <summary>
    /// The unit keeps its outline in multisurface, but it is still written under the key Geometria,
    /// so every feature exposes its main shape under one key.
    /// </summary>
    private static void Add(EGB_JednostkaEwidencyjna de, ref List<string> result)
    {
      string multisurface = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(de.multisurface));
      result.Add("Geometria:" + multisurface);
      result.Add("idJednostkiEwid:" + de.idJednostkiEwid);
      result.Add("nazwaWlasna:" + de.nazwaWlasna);
    }
    /// <summary>
    /// Writes the unit ID, the group code from EGB_GrupaRejExtender and two packed references, all
    /// unconditionally.
    /// </summary>
    private static void Add(EGB_JednostkaRejestrowaBudynkow jrb, ref List<string> result)
    {
      result.Add("idJednostkiRejestrowej:" + jrb.idJednostkiRejestrowej);
      result.Add("grupaRejestrowa:" + EGB_GrupaRejExtender.ToString(jrb.grupaRejestrowa));
      result.Add("JRGZwiazanaZJRB:" + ToString(jrb.JRGZwiazanaZJRB));
      result.Add("lokalizacjaJRB:" + ToString(jrb.lokalizacjaJRB));
    }
    /// <summary>
    /// The share in the common property becomes two separate lines, licznik first then mianownik,
    /// e.g. values 12 and 1000 give "licznikUdzialuWNieruchomWspolnej:12" and
    /// "mianownikUdzialuWNieruchomWspolnej:1000", not one fraction.
    /// </summary>
    private static void Add(EGB_JednostkaRejestrowaLokali jrb, ref List<string> result)
    {
      result.Add("idJednostkiRejestrowej:" + jrb.idJednostkiRejestrowej);
      result.Add("licznikUdzialuWNieruchomWspolnej:" + jrb.licznikUdzialuWNieruchomWspolnej);
      result.Add("mianownikUdzialuWNieruchomWspolnej:" + jrb.mianownikUdzialuWNieruchomWspolnej);
      result.Add("grupaRejestrowa:" + EGB_GrupaRejExtender.ToString(jrb.grupaRejestrowa));
      result.Add("JRGZwiazanaZJRL:" + ToString(jrb.JRGZwiazanaZJRL));
      result.Add("nieruchomoscWspolnaDlaLokalu:" + ToString(jrb.nieruchomoscWspolnaDlaLokalu));
      result.Add("lokalizacjaJRL:" + ToString(jrb.lokalizacjaJRL));
    }
    /// <summary>
    /// Writes the unit ID, the group code from EGB_GrupaRejExtender and the packed location
    /// reference.
    /// </summary>
    private static void Add(EGB_JednostkaRejestrowaGruntow jrg, ref List<string> result)
    {
      result.Add("idJednostkiRejestrowej:" + jrg.idJednostkiRejestrowej);
      result.Add("grupaRejestrowa:" + EGB_GrupaRejExtender.ToString(jrg.grupaRejestrowa));
      result.Add("lokalizacjaJRG:" + ToString(jrg.lokalizacjaJRG));
    }
    /// <summary>
    /// Writes geometry plus all address parts unconditionally; unlike the PRG address overload,
    /// empty identifiers and street names still produce their keys.
    /// </summary>
    private static void Add(EGB_AdresNieruchomosci ad, ref List<string> result)
    {
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(ad.geometria));
      result.Add("Geometria:" + geometria);
      result.Add("nazwaMiejscowosci:" + ad.nazwaMiejscowosci);
      result.Add("idMiejscowosci:" + ad.idMiejscowosci);
      result.Add("nazwaUlicy:" + ad.nazwaUlicy);
      result.Add("idNazwyUlicy:" + ad.idNazwyUlicy);
      result.Add("numerPorzadkowy:" + ad.numerPorzadkowy);
      result.Add("numerLokalu:" + ad.numerLokalu);
    }
    /// <summary>
    /// Writes the same six address keys as the EGB_AdresPodmiotu overload, all unconditionally.
    /// </summary>
    private static void Add(EGB_AdresZameldowania ad, ref List<string> result)
    {
      result.Add("kraj:" + ad.kraj);
      result.Add("miejscowosc:" + ad.miejscowosc);
      result.Add("kodPocztowy:" + ad.kodPocztowy);
      result.Add("ulica:" + ad.ulica);
      result.Add("numerPorzadkowy:" + ad.numerPorzadkowy);
      result.Add("numerLokalu:" + ad.numerLokalu);
    }
    /// <summary>
    /// Same six keys as the other address overloads plus eDoreczenie as the last line.
    /// </summary>
    private static void Add(EGB_AdresStalegoPobytu ad, ref List<string> result)
    {
      result.Add("kraj:" + ad.kraj);
      result.Add("miejscowosc:" + ad.miejscowosc);
      result.Add("kodPocztowy:" + ad.kodPocztowy);
      result.Add("ulica:" + ad.ulica);
      result.Add("numerPorzadkowy:" + ad.numerPorzadkowy);
      result.Add("numerLokalu:" + ad.numerLokalu);
      result.Add("eDoreczenie:" + ad.eDoreczenie);
    }
    /// <summary>
    /// Reached from the EGIB dispatch chain; writes six address keys unconditionally, so absent
    /// parts appear as keys with empty values.
    /// </summary>
    private static void Add(EGB_AdresPodmiotu ad, ref List<string> result)
    {
      result.Add("kraj:" + ad.kraj);
      result.Add("miejscowosc:" + ad.miejscowosc);
      result.Add("kodPocztowy:" + ad.kodPocztowy);
      result.Add("ulica:" + ad.ulica);
      result.Add("numerPorzadkowy:" + ad.numerPorzadkowy);
      result.Add("numerLokalu:" + ad.numerLokalu);
    }
    /// <summary>
    /// Names, regon and status are always written, status through EGB_StatusPodmiotuEwidExtender.
    /// Each member list appears only when it has entries, and the seat address only when set.
    /// </summary>
    private static void Add(EGB_PodmiotGrupowy p, ref List<string> result)
    {
      result.Add("nazwaPelna:" + p.nazwaPelna);
      result.Add("nazwaSkrocona:" + p.nazwaSkrocona);
      result.Add("regon:" + p.regon);
      result.Add("status:" + EGB_StatusPodmiotuEwidExtender.ToString(p.status));
      if (p.instytucja != null && p.instytucja.Count > 0)
        result.Add("instytucja:" + ToString(p.instytucja));
      if (p.osobaFizyczna4 != null && p.osobaFizyczna4.Count > 0)
        result.Add("osobaFizyczna4:" + ToString(p.osobaFizyczna4));
      if (p.malzenstwo3 != null && p.malzenstwo3.Count > 0)
        result.Add("malzenstwo3:" + ToString(p.malzenstwo3));
      if (p.adresSiedziby != null)
        result.Add("adresSiedziby:" + ToString(p.adresSiedziby));
    }
    /// <summary>
    /// Name and status are always written; the managing company only when set and each
    /// entitled-party list only when non-empty.
    /// </summary>
    private static void Add(EGB_WspolnotaGruntowa w, ref List<string> result)
    {
      result.Add("nazwa:" + w.nazwa);
      result.Add("status:" + EGB_StatusPodmiotuEwidExtender.ToString(w.status));
      if (w.spolkaZarzadzajaca != null)
        result.Add("spolkaZarzadzajaca:" + ToString(w.spolkaZarzadzajaca));
      if (w.podmiotUprawniony != null && w.podmiotUprawniony.Count > 0)
        result.Add("podmiotUprawniony:" + ToString(w.podmiotUprawniony));
      if (w.malzenstwoUprawnione != null && w.malzenstwoUprawnione.Count > 0)
        result.Add("malzenstwoUprawnione:" + ToString(w.malzenstwoUprawnione));
      if (w.osobaFizycznaUprawniona != null && w.osobaFizycznaUprawniona.Count > 0)
        result.Add("osobaFizycznaUprawniona:" + ToString(w.osobaFizycznaUprawniona));
    }
    /// <summary>
    /// Area fields go through ToString(Area) and references through their ToString overloads. The
    /// two nullable counts appear only with a value; ToString on a Nullable that has a value
    /// returns the value's own text.
    /// </summary>
    private static void Add(EGB_LokalSamodzielny lokal, ref List<string> result)
    {
      result.Add("idLokalu:" + lokal.idLokalu);
      result.Add("rodzajLokalu:" + EGIB.EGB_RodzajLokaluExtender.ToString(lokal.rodzajLokalu));
      result.Add("dokumentWlasnosci:" + ToString(lokal.dokumentWlasnosci));
      result.Add("numerKW:" + ToString(lokal.numerKW));
      result.Add("powUzytkowaLokalu:" + ToString(lokal.powUzytkowaLokalu));
      if (lokal.liczbaPomieszczenPrzynaleznych.HasValue)
        result.Add("liczbaPomieszczenPrzynaleznych:" + lokal.liczbaPomieszczenPrzynaleznych.ToString());
      result.Add("powPomieszczenPrzynaleznychDoLokalu:" + ToString(lokal.powPomieszczenPrzynaleznychDoLokalu));
      if (lokal.nrKondygnacji.HasValue)
        result.Add("nrKondygnacji:" + lokal.nrKondygnacji.ToString());
      result.Add("dodatkoweInformacje:" + lokal.dodatkoweInformacje);
      result.Add("budynekZWyodrebnionymLokalem:" + ToString(lokal.budynekZWyodrebnionymLokalem));
      result.Add("pomPrzynalezne:" + ToString(lokal.pomPrzynalezne));
      result.Add("JRdlaLokalu:" + ToString(lokal.JRdlaLokalu));
      result.Add("adresLokalu:" + ToString(lokal.adresLokalu));
    }
    /// <summary>
    /// Writes the kind via EGB_RodzajPomieszczeniaExtender, the area as value_unit and the extra
    /// info, all unconditionally.
    /// </summary>
    private static void Add(EGB_PomieszczeniePrzynalezneDoLokalu pom, ref List<string> result)
    {
      result.Add("rodzajPomieszczeniaPrzynaleznego:" + EGB_RodzajPomieszczeniaExtender.ToString(pom.rodzajPomieszczeniaPrzynaleznego));
      result.Add("powierzchniaPomieszczeniaPrzynaleznego:" + ToString(pom.powierzchniaPomieszczeniaPrzynaleznego));
      result.Add("dodatkoweInformacje:" + pom.dodatkoweInformacje);
    }
    /// <summary>
    /// The fraction parts appear only when set, e.g. 1 and 4 give two lines ending in ":1" and
    /// ":4"; a share without a fraction has neither line. The common-property share is written only
    /// when present.
    /// </summary>
    private static void Add(EGB_UdzialWeWlasnosci udzial, ref List<string> result)
    {
      result.Add("rodzajPrawa:" + EGIB.EGB_RodzajPrawaExtender.ToString(udzial.rodzajPrawa));
      if (udzial.licznikUlamkaOkreslajacegoWartoscUdzialu.HasValue)
        result.Add("licznikUlamkaOkreslajacegoWartoscUdzialu:" + udzial.licznikUlamkaOkreslajacegoWartoscUdzialu.ToString());
      if (udzial.mianownikUlamkaOkreslajacegoWartoscUdzialu.HasValue)
        result.Add("mianownikUlamkaOkreslajacegoWartoscUdzialu:" + udzial.mianownikUlamkaOkreslajacegoWartoscUdzialu.ToString());
      result.Add("przedmiotUdzialuWlasnosci:" + ToString(udzial.przedmiotUdzialuWlasnosci));
      result.Add("podmiotUdzialuWlasnosci:" + ToString(udzial.podmiotUdzialuWlasnosci));
      if (udzial.udzialWNieruchomosciWspolnej != null)
        result.Add("udzialWNieruchomosciWspolnej:" + ToString(udzial.udzialWNieruchomosciWspolnej));
    }
    /// <summary>
    /// Here both fraction parts are always written, unlike the ownership-share overload above,
    /// which skips them when absent.
    /// </summary>
    private static void Add(EGB_UdzialWeWladaniu udzial, ref List<string> result)
    {
      result.Add("rodzajWladania:" + EGIB.EGB_RodzajWladaniaExtender.ToString(udzial.rodzajWladania));
      result.Add("licznikUlamkaOkreslajacegoWartoscUdzialu:" + udzial.licznikUlamkaOkreslajacegoWartoscUdzialu);
      result.Add("mianownikUlamkaOkreslajacegoWartoscUdzialu:" + udzial.mianownikUlamkaOkreslajacegoWartoscUdzialu);
      result.Add("przedmiotUdzialuWladania:" + ToString(udzial.przedmiotUdzialuWladania));
      result.Add("podmiotUdzialuWeWladaniu:" + ToString(udzial.podmiotUdzialuWeWladaniu));
    }
    /// <summary>
    /// Names, regon and status are always written; the board membership list only when non-empty
    /// and the seat address only when set.
    /// </summary>
    private static void Add(EGB_Instytucja instytucja, ref List<string> result)
    {
      result.Add("nazwaPelna:" + instytucja.nazwaPelna);
      result.Add("nazwaSkrocona:" + instytucja.nazwaSkrocona);
      result.Add("regon:" + instytucja.regon);
      result.Add("status:" + EGB_StatusPodmiotuEwidExtender.ToString(instytucja.status));
      if (instytucja.czlonekZarzaduWspolnoty != null && instytucja.czlonekZarzaduWspolnoty.Count > 0)
        result.Add("czlonekZarzaduWspolnoty:" + ToString(instytucja.czlonekZarzaduWspolnoty));
      if (instytucja.adresSiedziby != null)
        result.Add("adresSiedziby:" + ToString(instytucja.adresSiedziby));
    }
    /// <summary>
    /// Name parts, parents' names and pesel are written unconditionally; plec and status go through
    /// their Extender classes. The two address references appear only when set.
    /// </summary>
    private static void Add(EGB_OsobaFizyczna osoba, ref List<string> result)
    {
      result.Add("pierwszeImie:" + osoba.pierwszeImie);
      result.Add("pierwszyCzlonNazwiska:" + osoba.pierwszyCzlonNazwiska);
      result.Add("drugiCzlonNazwiska:" + osoba.drugiCzlonNazwiska);
      result.Add("drugieImie:" + osoba.drugieImie);
      result.Add("imieOjca:" + osoba.imieOjca);
      result.Add("imieMatki:" + osoba.imieMatki);
      result.Add("pesel:" + osoba.pesel);
      result.Add("plec:" + EGB_PlecExtender.ToString(osoba.plec));
      result.Add("status:" + EGB_StatusPodmiotuEwidExtender.ToString(osoba.status));
      result.Add("informacjaOSmierci:" + osoba.informacjaOSmierci);
      if (osoba.adresOsobyFizycznej != null)
        result.Add("adresOsobyFizycznej:" + ToString(osoba.adresOsobyFizycznej));
      if (osoba.adresKorespondencyjnyOF != null)
        result.Add("adresKorespondencyjnyOF:" + ToString(osoba.adresKorespondencyjnyOF));
    }
    /// <summary>
    /// Writes both spouse references through their ToString overloads, then the status through
    /// EGB_StatusPodmiotuEwidExtender.
    /// </summary>
    private static void Add(EGB_Malzenstwo malzenstwo, ref List<string> result)
    {
      result.Add("osobaFizyczna2:" + ToString(malzenstwo.osobaFizyczna2));
      result.Add("osobaFizyczna3:" + ToString(malzenstwo.osobaFizyczna3));
      result.Add("status:" + EGB_StatusPodmiotuEwidExtender.ToString(malzenstwo.status));
    }

    /// <summary>
    /// Packs the operat reference into one value. Add views it as ILink, giving Link_href,
    /// Link_owns and Link_type joined with '|'; if that view is null the ILink overload adds
    /// nothing and the result is an empty string.
    /// </summary>
    private static string ToString(EGB_OperatyTechniczne op)
    {
      var result = new List<string>();
      Add(op, ref result);
      return String.Join("|", result);
    }
    /// <summary>
    /// Unlike the operat counterpart, this lists only each document's idIIP, joined with '|', e.g.
    /// two documents with IDs A and B give "A|B". Null entries and entries without idIIP are
    /// skipped, and a null collection yields an empty string.
    /// </summary>
    private static string ToString(EGB_Dokumenty docs)
    {
      var result = new List<string>();
      if (docs != null)
        foreach (var d in docs)
        {
          if(d != null && d.idIIP != null)
            result.Add(d.idIIP.ToString());
        }
      return String.Join("|", result);
    }
    /// <summary>
    /// Outer level of a two-level packing: each land-use class becomes one '|'-joined string and
    /// those are joined with '!', e.g. "OFU:a|powierzchnia:X_m2!OFU:b|OZU:c|powierzchnia:Y_m2".
    /// </summary>
    private static string ToString(List<EGB_Klasouzytek> klasouzytki)
    {
      var result = new List<string>();
      Add(klasouzytki, ref result);
      return String.Join("!", result);
    }
    /// <summary>
    /// Joins one packed string per registration unit with '!'. The list is iterated without a null
    /// test, so a null list throws NullReferenceException.
    /// </summary>
    private static string ToString(List<EGB_JednostkaRejestrowa> jednostki)
    {
      var result = new List<string>();
      foreach (var j in jednostki)
      {
        result.Add(ToString(j));
      }
      return String.Join("!", result);
    }
    /// <summary>
    /// Each present reference becomes a prefixed part and the parts are joined with '@', e.g. a
    /// unit holding JRG and JRL gives "JRG:...@JRL:..."; a unit holding none gives an empty string.
    /// </summary>
    private static string ToString(EGB_JednostkaRejestrowa jednostka)
    {
      var result = new List<string>();
      if (jednostka.JRG != null)
        result.Add("JRG:" + ToString(jednostka.JRG));
      if (jednostka.JRL != null)
        result.Add("JRL:" + ToString(jednostka.JRL));
      if (jednostka.JRBudynkow != null)
        result.Add("JRBudynkow:" + ToString(jednostka.JRBudynkow));
      return String.Join("@", result);
    }
    /// <summary>
    /// Joins one packed string per subject with '!'; a null list throws when iterated, as with the
    /// registration-unit list.
    /// </summary>
    private static string ToString(List<EGB_Podmiot> podmioty)
    {
      var result = new List<string>();
      foreach (var p in podmioty)
      {
        result.Add(ToString(p));
      }
      return String.Join("!", result);
    }
    /// <summary>
    /// Each present subject kind becomes a prefixed part joined with '@'. Normally one kind is set,
    /// giving e.g. "osobaFizyczna:..."; nothing set gives an empty string.
    /// </summary>
    private static string ToString(EGB_Podmiot podmiot)
    {
      var result = new List<string>();
      if (podmiot.osobaFizyczna != null)
        result.Add("osobaFizyczna:" + ToString(podmiot.osobaFizyczna));
      if (podmiot.instytucja != null)
        result.Add("instytucja:" + ToString(podmiot.instytucja));
      if (podmiot.malzenstwo != null)
        result.Add("malzenstwo:" + ToString(podmiot.malzenstwo));
      if (podmiot.podmiotGrupowy != null)
        result.Add("podmiotGrupowy:" + ToString(podmiot.podmiotGrupowy));
      if (podmiot.wspolnotaGruntowa != null)
        result.Add("wspolnotaGruntowa:" + ToString(podmiot.wspolnotaGruntowa));
      return String.Join("@", result);
    }
    /// <summary>
    /// Appends one '|'-joined string per land-use class; ToString(List&lt;EGB_Klasouzytek&gt;) then
    /// joins these entries with '!'. A null list throws when iterated.
    /// </summary>
    private static void Add(List<EGB_Klasouzytek> klasouzytki, ref List<string>result)
    {
      foreach (var k in klasouzytki)
      {
        result.Add(ToString(k));
      }
    }
    /// <summary>
    /// Packs one land-use class: its lines from the Add overload below are joined with '|'.
    /// </summary>
    private static string ToString(EGB_Klasouzytek klasouzytek)
    {
      var result = new List<string>();
      Add(klasouzytek, ref result);
      return String.Join("|", result);
    }
    /// <summary>
    /// OFU is always written; OZU and OZK only when set. The area goes through ToString(Area), so a
    /// null area leaves "powierzchnia:" empty.
    /// </summary>
    private static void Add(EGB_Klasouzytek klasouzytek, ref List<string> result)
    {
      result.Add("OFU:" + EGB_OFUExtensions.NaZnak(klasouzytek.OFU));
      if (klasouzytek.OZU.HasValue)
        result.Add("OZU:" + EGIB.EGB_OZUExtensions.NaZnak(klasouzytek.OZU.Value));
      if (klasouzytek.OZK.HasValue)
        result.Add("OZK:" + klasouzytek.OZK.ToString());
      result.Add("powierzchnia:" + ToString(klasouzytek.powierzchnia));

    }
    /// <summary>
    /// Link has no Add overload of its own in this class, so the call binds to the ILink overload,
    /// and its three lines are joined with '|'.
    /// </summary>
    private static string ToString(Link link)
    {
      var tekst = new List<string>();
      Add(link, ref tekst);
      return String.Join("|", tekst);
    }
    /// <summary>
    /// Each link becomes a '|'-joined triple, and the triples are joined with '!' by
    /// ToString(List&lt;string&gt;), e.g. two links give
    /// "Link_href:h1|Link_owns:o1|Link_type:t1!Link_href:h2|Link_owns:o2|Link_type:t2". A null list
    /// throws when iterated.
    /// </summary>
    private static string ToString(List<Link> links)
    {
      var result = new List<string>();
      foreach (var l in links)
      {
        result.Add(ToString(l));
      }
      return ToString(result);
    }
    /// <summary>
    /// Joins with '!'; an empty list gives an empty string, and String.Join treats null entries as
    /// empty.
    /// </summary>
    private static string ToString(List<string> links)
    {
      return String.Join("!", links);
    }
    /// <summary>
    /// Packs an area as value_unit. If DoubleToString renders 12.5 as "12.5" and uom is "m2", the
    /// result is "12.5_m2". A null area gives an empty string; a null uom gives "12.5_" because
    /// String.Join treats null as empty.
    /// </summary>
    private static string ToString(Area area)
    {
      if (area == null)
        return String.Empty;
      var tekst = new List<string>();
      tekst.Add(ToStringConverters.DoubleToString(area.area));
      tekst.Add(area.uom);
      return String.Join("_", tekst);
    }
    /// <summary>
    /// Geometry, accuracy and stabilisation are always written. idPunktu, sposobPozyskania,
    /// source-material mark, operat number and extra info only when present; the operat number also
    /// needs to be non-empty.
    /// </summary>
    private static void Add(EGB_PunktGraniczny pg, ref List<string> result)
    {
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(pg.geometria));
      result.Add("Geometria:" + geometria);
      if (pg.idPunktu != null)
      {
        result.Add("idPunktu:" + pg.idPunktu);
      }
      if (pg.sposobPozyskania.HasValue)
      {
        result.Add("sposobPozyskania:" + pg.sposobPozyskania.ToString());
      }
      result.Add("spelnienieWarunkowDokladnosciowych:" + pg.spelnienieWarunkowDokladnosciowych.ToString());
      result.Add("rodzajStabilizacji:" + pg.rodzajStabilizacji.ToString());
      if (pg.oznWMaterialeZrodlowym != null)
      {
        result.Add("oznWMaterialeZrodlowym:" + pg.oznWMaterialeZrodlowym.ToString());
      }
      if (!string.IsNullOrEmpty(pg.numerOperatuTechnicznego))
      {
        result.Add("numerOperatuTechnicznego:" + pg.numerOperatuTechnicznego.ToString());
      }
      if (pg.dodatkoweInformacje != null)
      {
        result.Add("dodatkoweInformacje:" + pg.dodatkoweInformacje.ToString());
      }

    }
    /// <summary>
    /// Every parcel field is written, nested values in packed form. Values such as klasouzytek
    /// contain colons themselves, so a reader must split each line at its first colon only to
    /// separate key from value.
    /// </summary>
    private static void Add(EGB_DzialkaEwidencyjna de, ref List<string> result)
    {
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(de.geometria));
      result.Add("Geometria:" + geometria);
      result.Add("idDzialki:" + de.idDzialki);
      result.Add("numerKW:" + ToString(de.numerKW));
      result.Add("dokumentyWlasnosci:" + ToString(de.dokumentyWlasnosci));
      result.Add("poleEwidencyjne:" + ToString(de.poleEwidencyjne));
      result.Add("dokladnoscReprezentacjiPola:" + ToString(de.dokladnoscReprezentacjiPola));
      result.Add("klasouzytek:" + ToString(de.klasouzytek));
      result.Add("dodatkoweInformacje:" + de.dodatkoweInformacje);
      result.Add("JRG2:" + ToString(de.JRG2));
      result.Add("adresy:" + ToString(de.adresy));
      result.Add("punktyGranicy:" + ToString(de.punktyGranicy));
      result.Add("lokalizacjaDzialki:" + ToString(de.lokalizacjaDzialki));
    }

    /// <summary>
    /// Renders the representation accuracy through the value's own ToString.
    /// </summary>
    private static string ToString(EGB_ZapisPowDzialki dokladnoscReprezentacjiPola)
    {
      return dokladnoscReprezentacjiPola.ToString();
    }

    /// <summary>
    /// Views the collection as ILink so it is written as a single link. The 'as' cast gives null
    /// when the runtime object does not implement ILink, and the ILink overload then adds nothing.
    /// </summary>
    private static void Add(EGB_OperatyTechniczne optech, ref List<string> result)
    {
      Add(optech as ILink, ref result);
    }

    /// <summary>
    /// Same ILink view as for operats. ToString(EGB_Dokumenty) does not use it; that overload lists
    /// document IDs instead.
    /// </summary>
    private static void Add(EGB_Dokumenty docs, ref List<string> result)
    {
      Add(docs as ILink, ref result);
    }

    /// <summary>
    /// Writes a change record. koniecObiekt is always written: when absent the null-conditional
    /// yields null and the line reads "koniecObiekt:". dokument1 is always written and operat1 only
    /// when non-empty.
    /// </summary>
    private static void Add(EGB_Zmiana zmiana, ref List<string> result)
    {
      if (zmiana.idIIP != null)
        result.Add("ID:" + zmiana.idIIP.ToString());
      result.Add("startObiekt:" + zmiana.startObiekt.ToString(DataFormatProvider.Format));
      result.Add("koniecObiekt:" + zmiana.koniecObiekt?.ToString(DataFormatProvider.Format));
      result.Add("dataAkceptacjiZmiany:" + zmiana.dataAkceptacjiZmiany.ToString(DataFormatProvider.Format));
      result.Add("dataPrzyjeciaZgloszeniaZmiany:" + zmiana.dataPrzyjeciaZgloszeniaZmiany.ToString(DataFormatProvider.Format));
      result.Add("nrZmiany:" + zmiana.nrZmiany);
      result.Add("opisZmiany:" + zmiana.opisZmiany);
      result.Add("dokument1:" + ToString(zmiana.dokument1));

      if (zmiana.operat1 != null && zmiana.operat1.Count > 0)
        result.Add("operat1:" + ToString(zmiana.operat1));
    }
    /// <summary>
    /// Writes three lines for a link; a null link adds nothing, which is what makes the 'as ILink'
    /// casts above harmless when they fail.
    /// </summary>
    private static void Add(ILink link, ref List<string> result)
    {
      if (link == null) return;
      result.Add("Link_href:" + link.href);
      result.Add("Link_owns:" + link.owns.ToString());
      result.Add("Link_type:" + link.type);
    }
    #endregion EGIB

    #region COMMON

    /// <summary>
    /// Writes the BDOT500 lifecycle fields, then one subtype overload through the switch. The ID
    /// comes from LocalID rather than idIIP. zrodlo goes through OT_ZrodloExtensions.NaZnak, and
    /// info and numerOperatu are always written, unlike the GESUT overload, which skips a null
    /// numerOperatu.
    /// </summary>
    private static void Add(OT_ObiektBDOT500 feature, ref List<string> result)
    {
      if (feature.LocalID != null)
        result.Add("ID:" + feature.LocalID.ToString());
      result.Add("startObiekt:" + feature.startObiekt.ToString(DataFormatProvider.Format));
      result.Add("startWersjaObiekt:" + feature.startWersjaObiekt.ToString(DataFormatProvider.Format));

      if (feature.koniecWersjaObiekt.HasValue)
        result.Add("koniecWersjaObiekt:" + feature.koniecWersjaObiekt.Value.ToString(DataFormatProvider.Format));
      if (feature.koniecObiekt.HasValue)
        result.Add("koniecObiekt:" + feature.koniecObiekt.Value.ToString(DataFormatProvider.Format));

      result.Add("zrodlo:" + OT_ZrodloExtensions.NaZnak(feature.zrodlo));
      if (feature.dataPrzyjeciaDoZasobu.HasValue)
        result.Add("dataPrzyjeciaDoZasobu:" + feature.dataPrzyjeciaDoZasobu.Value.ToString(DataFormatProvider.Format));
      result.Add("info:" + feature.info);
      result.Add("numerOperatu:" + feature.numerOperatu);

      // As in ToStrings, the compiler rejects a case hidden by an earlier one. A BDOT500 object of
      // a type with no case keeps only the common lines above.
      switch (feature)
      {
        case OT_ZagospodarowanieTerenu zagospodarowanieTerenu:
          Add(zagospodarowanieTerenu, ref result);
          break;
        case OT_Budowle budowle:
          Add(budowle, ref result);
          break;
        case OT_BudynekNiewykazanyWEGIB budynekNiewykazanyWEGIB:
          Add(budynekNiewykazanyWEGIB, ref result);
          break;
        case OT_ObiektTrwaleZwiazanyZBudynkami obiektTrwaleZwiazanyZBudynkami:
          Add(obiektTrwaleZwiazanyZBudynkami, ref result);
          break;
        case OT_Rzedna rzedna:
          Add(rzedna, ref result);
          break;
        case OT_BlokBudynku blokBudynku:
          Add(blokBudynku, ref result);
          break;
        case OT_Komunikacja komunikacja:
          Add(komunikacja, ref result);
          break;
        case OT_SportIRekreacja sportIRekreacja:
          Add(sportIRekreacja, ref result);
          break;
        case OT_Wody wody:
          Add(wody, ref result);
          break;
        case OT_Skarpa skarpa:
          Add(skarpa, ref result);
          break;
        case OT_Ogrodzenia ogrodzenia:
          Add(ogrodzenia, ref result);
          break;
      }
    }

    /// <summary>
    /// Writes the GESUT lifecycle fields, with zrodlo through GES_ZrodloExtensions.NaZnak, then
    /// passes the object to the GES_ObiektGESUT or GES_Rzedna overload, whichever matches first.
    /// </summary>
    private static void Add(GES_OgolnyObiekt feature, ref List<string> result)
    {
      if (feature.idIIP != null)
        result.Add("ID:" + feature.idIIP.ToString());
      result.Add("startObiekt:" + feature.startObiekt.ToString(DataFormatProvider.Format));
      result.Add("startWersjaObiekt:" + feature.startWersjaObiekt.ToString(DataFormatProvider.Format));

      if (feature.koniecWersjaObiekt.HasValue)
        result.Add("koniecWersjaObiekt:" + feature.koniecWersjaObiekt.Value.ToString(DataFormatProvider.Format));
      if (feature.koniecObiekt.HasValue)
        result.Add("koniecObiekt:" + feature.koniecObiekt.Value.ToString(DataFormatProvider.Format));

      result.Add("zrodlo:" + GES_ZrodloExtensions.NaZnak(feature.zrodlo));
      if (feature.dataPrzyjeciaDoZasobu.HasValue)
        result.Add("dataPrzyjeciaDoZasobu:" + feature.dataPrzyjeciaDoZasobu.Value.ToString(DataFormatProvider.Format));
      if(feature.numerOperatu != null)
        result.Add("numerOperatu:" + feature.numerOperatu);

      if (feature is GES_ObiektGESUT obiektGESUT)
      {
        Add(obiektGESUT, ref result);
      }
      else if (feature is GES_Rzedna rzedna)
      {
        Add(rzedna, ref result);
      }
    }

    /// <summary>
    /// Geometry is written unconditionally; each of the three heights only when present, formatted
    /// by ToStringConverters.DoubleToString.
    /// </summary>
    private static void Add(GES_Rzedna feature, ref List<string> result)
    {
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria));
      result.Add("Geometria:" + geometria);
      if (feature.rzednaGory.HasValue)
        result.Add("rzednaGory:" + ToStringConverters.DoubleToString(feature.rzednaGory));
      if (feature.rzednaDolu.HasValue)
        result.Add("rzednaDolu:" + ToStringConverters.DoubleToString(feature.rzednaDolu));
      if (feature.rzedna.HasValue)
        result.Add("rzedna:" + ToStringConverters.DoubleToString(feature.rzedna));
    }

    /// <summary>
    /// Writes status always and the other shared GESUT fields when set, then runs the first
    /// matching overload of four: pipes, devices tied to pipes, linear accompanying devices or
    /// other accompanying devices.
    /// </summary>
    private static void Add(GES_ObiektGESUT feature, ref List<string> result)
    {
      result.Add("status:" + feature.status);
      if (!string.IsNullOrEmpty(feature.eksploatacja.ToString())) result.Add("eksploatacja:" + feature.eksploatacja);
      if (!string.IsNullOrEmpty(feature.wladajacy)) result.Add("wladajacy:" + feature.wladajacy);
      if (!string.IsNullOrEmpty(feature.idBranzowy)) result.Add("idBranzowy:" + feature.idBranzowy);
      if (!string.IsNullOrEmpty(feature.informacjaDodatkowa)) result.Add("informacjaDodatkowa:" + feature.informacjaDodatkowa);
      if (feature.rzednaObiektu != null && feature.rzednaObiektu.Count > 0) result.Add("rzednaObiektu:" + feature.rzednaObiektu);

      if (feature is GES_Przewod przewod)
      {
        Add(przewod, ref result);
      }
      else if (feature is GES_UrzadzenieZwiazaneZPrzewodami urzadzenieZwiazaneZPrzewodami)
      {
        Add(urzadzenieZwiazaneZPrzewodami, ref result);
      }
      else if (feature is GES_UrzadzeniaTowarzyszaceLiniowe urzadzenieTowarzyszaceLiniowe)
      {
        Add(urzadzenieTowarzyszaceLiniowe, ref result);
      }
      else if (feature is GES_InneUrzadzeniaTowarzyszace inneUrzadzenieTowarzyszace)
      {
        Add(inneUrzadzenieTowarzyszace, ref result);
      }
    }

    /// <summary>
    /// Writes the pipe geometry, przebieg and funkcja, then the first matching overload among eight
    /// pipe kinds; a pipe of another kind keeps only these lines.
    /// </summary>
    private static void Add(GES_Przewod feature, ref List<string> result)
    {
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria));
      result.Add("Geometria:" + geometria);
      if (!string.IsNullOrEmpty(feature.przebieg.ToString())) result.Add("przebieg:" + feature.przebieg);
      if (!string.IsNullOrEmpty(feature.funkcja.ToString())) result.Add("funkcja:" + feature.funkcja);

      if (feature is GES_PrzewodWodociagowy przewodWodociągowy)
      {
        Add(przewodWodociągowy, ref result);
      }
      else if (feature is GES_PrzewodKanalizacyjny przewodKanalizacyjny)
      {
        Add(przewodKanalizacyjny, ref result);
      }
      else if (feature is GES_PrzewodCieplowniczy przewodCieplowniczy)
      {
        Add(przewodCieplowniczy, ref result);
      }
      else if (feature is GES_PrzewodElektroenergetyczny przewodElektroenergetyczny)
      {
        Add(przewodElektroenergetyczny, ref result);
      }
      else if (feature is GES_PrzewodGazowy przewodGazowy)
      {
        Add(przewodGazowy, ref result);
      }
      else if (feature is GES_PrzewodNiezidentyfikowany przewodNiezidentyfikowany)
      {
        Add(przewodNiezidentyfikowany, ref result);
      }
      else if (feature is GES_PrzewodSpecjalny przewodSpecjalny)
      {
        Add(przewodSpecjalny, ref result);
      }
      else if (feature is GES_PrzewodTelekomunikacyjny przewodTelekomunikacyjny)
      {
        Add(przewodTelekomunikacyjny, ref result);
      }
    }

    /// <summary>
    /// The geometry line is written here, so each network device overload below adds only its own
    /// fields.
    /// </summary>
    private static void Add(GES_UrzadzenieZwiazaneZPrzewodami feature, ref List<string> result)
    {
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria));
      result.Add("Geometria:" + geometria);

      if (feature is GES_UrzadzeniaSiecWodociagowa UrzadzeniaSiecWodociagowa)
        Add(UrzadzeniaSiecWodociagowa, ref result);
      else if (feature is GES_UrzadzeniaSiecKanalizacyjna UrzadzeniaSiecKanalizacyjna)
        Add(UrzadzeniaSiecKanalizacyjna, ref result);
      else if (feature is GES_UrzadzeniaSiecCieplownicza UrzadzeniaSiecCieplownicza)
        Add(UrzadzeniaSiecCieplownicza, ref result);
      else if (feature is GES_UrzadzeniaSiecElektroenergetyczna UrzadzeniaSiecElektroenergetyczna)
        Add(UrzadzeniaSiecElektroenergetyczna, ref result);
      else if (feature is GES_UrzadzeniaSiecGazowa UrzadzeniaSiecGazowa)
        Add(UrzadzeniaSiecGazowa, ref result);
      else if (feature is GES_UrzadzeniaSiecTelekomunikacyjna UrzadzeniaSiecTelekomunikacyjna)
        Add(UrzadzeniaSiecTelekomunikacyjna, ref result);
      else if (feature is GES_UrzadzeniaTechniczneSieciSpecjalnej UrzadzeniaTechniczneSieciSpecjalnej)
        Add(UrzadzeniaTechniczneSieciSpecjalnej, ref result);
      else if (feature is GES_UrzadzenieNiezidentyfikowane UrzadzenieNiezidentyfikowane)
        Add(UrzadzenieNiezidentyfikowane, ref result);
    }

    /// <summary>
    /// rodzajSieci may hold several values, joined with ';', e.g. two entries give
    /// "rodzajSieci:a;b". The three size values appear only when set.
    /// </summary>
    private static void Add(GES_UrzadzeniaTowarzyszaceLiniowe feature, ref List<string> result)
    {
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria));
      result.Add("Geometria:" + geometria);
      result.Add("rodzajUrzadzenia:" + feature.rodzajUrzadzenia);
      if (feature.rodzajSieci != null) result.Add("rodzajSieci:" + string.Join(";", feature.rodzajSieci));
      if (feature.srednica.HasValue) result.Add("srednica:" + feature.srednica);
      if (feature.wymiarPionowy.HasValue) result.Add("wymiarPionowy:" + feature.wymiarPionowy);
      if (feature.wymiarPoziomy.HasValue) result.Add("wymiarPoziomy:" + feature.wymiarPoziomy);
    }

    /// <summary>
    /// Geometry and device kind are always written; shape only when set and the network kinds
    /// joined with ';' when the collection exists.
    /// </summary>
    private static void Add(GES_InneUrzadzeniaTowarzyszace feature, ref List<string> result)
    {
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria));
      result.Add("Geometria:" + geometria);
      result.Add("rodzajUrzadzenia:" + feature.rodzajUrzadzenia);
      if (feature.ksztaltUrzadzenia.HasValue) result.Add("ksztaltUrzadzenia:" + feature.ksztaltUrzadzenia);
      if (feature.rodzajSieci != null) result.Add("rodzajSieci:" + string.Join(";", feature.rodzajSieci));
    }

    /// <summary>
    /// Resets both static counters first, so the labels and geometries of this presentation are
    /// numbered from 1 whatever was serialized before. Lines come in a fixed order: code, rotation,
    /// scale and referenced object when set, then one EtykietaN line per label, one geometriaN line
    /// per geometry, then id and name. E.g. two labels and one geometry give Etykieta1, Etykieta2,
    /// geometria1.
    /// </summary>
    private static void Add(PrezentacjaGraficzna feature, ref List<string> result)
    {
      e_nr = 1;
      g_nr = 1;

      if (feature.kodObiektu != null) result.Add("kodObiektu:" + feature.kodObiektu);
      if (feature.katObrotu.HasValue) result.Add("katObrotu:" + feature.katObrotu);
      if (feature.parametrPrzeskalowania.HasValue) result.Add("parametrPrzeskalowania:" + feature.parametrPrzeskalowania);
      // Only the href of the referenced object is written, not the other link fields.
      if (feature.obiektPrzedstawiany != null) result.Add("obiektPrzedstawiany:" + feature.obiektPrzedstawiany.href);
      // etykiety and geometrie are iterated without a null test, so a null collection throws
      // NullReferenceException.
      foreach (var etykieta in feature.etykiety)
        Add(etykieta, ref result);
      foreach (var geometria in feature.geometrie)
        Add(geometria, ref result);
      result.Add("id:" + feature.id);
      if (!string.IsNullOrEmpty(feature.name)) result.Add("name:" + feature.name);
    }

    /// <summary>
    /// Running number for geometry keys. Being static, it is shared by all calls and depends on the
    /// reset at the start of the PrezentacjaGraficzna overload.
    /// </summary>
    private static int g_nr = 1;
    /// <summary>
    /// Writes one numbered geometry line and advances the counter, so the next geometry of the same
    /// presentation gets the next number.
    /// </summary>
    private static void Add(GeometryBase g, ref List<string> result)
    {
      result.Add("geometria" + g_nr.ToString() + ":" + GeometriaAsString(g));
      g_nr++;
    }

    /// <summary>
    /// Running number for label keys, with the same sharing and reset rule as g_nr.
    /// </summary>
    private static int e_nr = 1;
    /// <summary>
    /// Writes one numbered label line, e.g. "Etykieta1:geometria:...", and advances the counter.
    /// </summary>
    private static void Add(Etykieta feature, ref List<string> result)
    {
      result.Add("Etykieta" + e_nr.ToString() + ":" + EtykietaAsString(feature));
      e_nr++;
    }
    /// <summary>
    /// Same wrap-and-serialize step used inline by the other overloads, giving the geometry as XML
    /// text.
    /// </summary>
    private static string GeometriaAsString(GeometryBase g)
    {
      return GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(g));
    }
    /// <summary>
    /// Builds one label value: geometry first, then each present optional part prefixed with '|',
    /// e.g. a label with justification and rotation gives
    /// "geometria:&lt;xml&gt;|justyfikacja:J|katObrotu:K". The whole string follows "EtykietaN:",
    /// so readers get nested colons and '|' separators to split themselves.
    /// </summary>
    private static string EtykietaAsString(Etykieta feature)
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("geometria:" + GeometriaAsString(feature.geometria));
      char sep = '|';
      if(feature.justyfikacja != null)
        sb.Append(sep.ToString() + "justyfikacja:" + feature.justyfikacja.ToString());
      if (feature.katObrotu != null)
        sb.Append(sep.ToString() + "katObrotu:" + feature.katObrotu.ToString());
      if (feature.odnosnik != null)
      {
        string odnosnik = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.odnosnik));
        sb.Append(sep.ToString() + "odnosnik:" + odnosnik);
      }
      if (feature.parametrPrzeskalowania != null)
        sb.Append(sep.ToString() + "parametrPrzeskalowania:" + feature.parametrPrzeskalowania.ToString());
      return sb.ToString();
    }

    /// <summary>
    /// Writes the kind through OT_RodzajZagospodExtensions.NaZnak, then the geometry.
    /// </summary>
    private static void Add(OT_ZagospodarowanieTerenu feature, ref List<string> result)
    {
      result.Add("Rodzaj:" + OT_RodzajZagospodExtensions.NaZnak(feature.rodzaj));

      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria));
      result.Add("Geometria:" + geometria);
    }
    /// <summary>
    /// Kind and geometry are always written; the direction polyline only when present.
    /// </summary>
    private static void Add(OT_Budowle feature, ref List<string> result)
    {
      result.Add("Rodzaj:" + OT_RodzajBudowliExtensions.NaZnak(feature.rodzajBudowli));

      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria));
      result.Add("Geometria:" + geometria);
      if (feature.poliliniaKierunkowa != null)
      {
        string polilKier = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.poliliniaKierunkowa));
        result.Add("poliliniaKierunkowa:" + polilKier);
      }
    }
    /// <summary>
    /// Storey counts appear only when set. The 'as MultiSurface_GML' cast gives null when the
    /// wrapper is of another geometry type, and that null is what reaches the serializer.
    /// </summary>
    private static void Add(OT_BudynekNiewykazanyWEGIB feature, ref List<string> result)
    {
      result.Add("Rodzaj:" + RodzajWgKSTExtensions.NaZnak(feature.rodzajKST));
      result.Add("Status:" + OT_StatusBudynkuExtensions.NaZnak(feature.status));
      if (feature.liczbaKondygnacjiNadziemnych.HasValue) result.Add("liczbaKondygnacjiNadziemnych:" + feature.liczbaKondygnacjiNadziemnych);
      if (feature.liczbaKondygnacjiPodziemnych.HasValue) result.Add("liczbaKondygnacjiPodziemnych:" + feature.liczbaKondygnacjiPodziemnych);

      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria) as Geometry.MultiSurface_GML);
      result.Add("Geometria:" + geometria);
    }
    /// <summary>
    /// budynekZObiektami is appended as it is, relying on its own ToString, unlike the EGIB
    /// variant, which packs the building reference through a ToString overload.
    /// </summary>
    private static void Add(OT_ObiektTrwaleZwiazanyZBudynkami feature, ref List<string> result)
    {
      result.Add("Rodzaj:" + OT_RodzajObiektuZwiazanegoZBudynkiemExtensions.NaZnak(feature.rodzajObiektu));
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria));
      result.Add("Geometria:" + geometria);
      result.Add("budynekZObiektami:" + feature.budynekZObiektami);
      if (feature.poliliniaKierunkowa != null)
      {
        string polilKier = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.poliliniaKierunkowa));
        result.Add("poliliniaKierunkowa:" + polilKier);
      }
    }
    /// <summary>
    /// The height value is appended by concatenation, so its text follows the current culture,
    /// unlike the GESUT heights, which go through DoubleToString.
    /// </summary>
    private static void Add(OT_Rzedna feature, ref List<string> result)
    {
      result.Add("Rodzaj:" + OT_RodzajRzednejExtensions.NaZnak(feature.rodzajRzednej));
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria));
      result.Add("Geometria:" + geometria);
      result.Add("Rzedna:" + feature.rzedna);
    }
    /// <summary>
    /// Unlike the EGIB block overload, each optional field here appears only when set: an empty
    /// label, absent storey numbers or a null building reference produce no line.
    /// </summary>
    private static void Add(OT_BlokBudynku feature, ref List<string> result)
    {
      result.Add("Rodzaj:" + OT_RodzajBlokuExtensions.NaZnak(feature.rodzajBloku));
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria));
      result.Add("Geometria:" + geometria);
      if (!string.IsNullOrEmpty(feature.oznaczenieBloku))
        result.Add("oznaczenieBloku:" + feature.oznaczenieBloku);
      if (feature.numerNajnizszejKondygnacji.HasValue)
        result.Add("numerNajnizszejKondygnacji:" + feature.numerNajnizszejKondygnacji);
      if (feature.numerNajwyzszejKondygnacji.HasValue)
        result.Add("numerNajwyzszejKondygnacji:" + feature.numerNajwyzszejKondygnacji);
      if (feature.blokZBudynkiem != null)
        result.Add("blokZBudynkiem:" + feature.blokZBudynkiem);

    }
    /// <summary>
    /// Kind and geometry are always written; the direction polyline, surface type and position only
    /// when present.
    /// </summary>
    private static void Add(OT_Komunikacja feature, ref List<string> result)
    {
      result.Add("Rodzaj:" + OT_RodzajKomunikacjaExtensions.NaZnak(feature.rodzajObiektu));
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria));
      result.Add("Geometria:" + geometria);
      if (feature.poliliniaKierunkowa != null)
      {
        string polilKier = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.poliliniaKierunkowa));
        result.Add("poliliniaKierunkowa:" + polilKier);
      }
      if (feature.rodzajNawierzchni.HasValue)
      {
        result.Add("rodzajNawierzchni:" + OT_RodzajNawierzchniExtensions.NaZnak(feature.rodzajNawierzchni));
      }
      // The position is written as an integer through the cast, e.g. a value whose underlying
      // number is 2 gives "polozenie:2".
      if (feature.polozenie.HasValue)
        result.Add("polozenie:" + ((int)feature.polozenie.Value).ToString());
    }
    private static void Add(OT_SportIRekreacja feature, ref List<string> result)
    {
      result.Add("Rodzaj:" + OT_RodzajObiektuSportExtensions.NaZnak(feature.RodzajObiektu));
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria));
      result.Add("Geometria:" + geometria);
    }
    /// <summary>
    /// The two ends of the escarpment top appear only when present and come before the main
    /// geometry; the own name appears only when non-empty.
    /// </summary>
    private static void Add(OT_Wody feature, ref List<string> result)
    {
      result.Add("Rodzaj:" + OT_RodzajWodyExtensions.NaZnak(feature.rodzajObiektu));
      if (feature.poczatekGorySkarpy != null)
      {
        string g1 = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.poczatekGorySkarpy));
        result.Add("poczatekGorySkarpy:" + g1);
      }
      if (feature.koniecGorySkarpy != null)
      {
        string g2 = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.koniecGorySkarpy));
        result.Add("koniecGorySkarpy:" + g2);
      }
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria));
      result.Add("Geometria:" + geometria);

      if (!string.IsNullOrEmpty(feature.nazwaWlasna))
        result.Add("nazwaWlasna:" + feature.nazwaWlasna);
    }
    /// <summary>
    /// Both escarpment ends are passed on without null tests, whereas the water overload writes
    /// them only when present.
    /// </summary>
    private static void Add(OT_Skarpa feature, ref List<string> result)
    {
      result.Add("rodzajSkarpy:" + OT_RodzajSkarpyExtensions.NaZnak(feature.rodzajSkarpy));
      string g1 = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.poczatekGorySkarpy));
      result.Add("poczatekGorySkarpy:" + g1);
      string g2 = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.koniecGorySkarpy));
      result.Add("koniecGorySkarpy:" + g2);
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria));
      result.Add("Geometria:" + geometria);
    }
    /// <summary>
    /// Writes the kind through OT_RodzajOgrodzeniaExtensions.NaZnak, then the geometry.
    /// </summary>
    private static void Add(OT_Ogrodzenia feature, ref List<string> result)
    {
      result.Add("rodzaj:" + OT_RodzajOgrodzeniaExtensions.NaZnak(feature.rodzaj));
      string geometria = GeometryToXmlStringSerializer.SerializeToXmlString(Geometry.Geometry_GML_Wrapper.Create(feature.geometria));
      result.Add("Geometria:" + geometria);
    }

    /// <summary>
    /// Pipe kind overloads add only their own optional fields after the lines from the GES_Przewod
    /// overload; this one writes type and diameter.
    /// </summary>
    private static void Add(GES_PrzewodWodociagowy feature, ref List<string> result)
    {
      if (!string.IsNullOrEmpty(feature.typPrzewodu.ToString())) result.Add("typPrzewodu:" + feature.typPrzewodu);
      if (feature.srednica.HasValue) result.Add("srednica:" + feature.srednica);
    }

    /// <summary>
    /// Adds type, kind and up to three size values to the shared pipe lines.
    /// </summary>
    private static void Add(GES_PrzewodKanalizacyjny feature, ref List<string> result)
    {
      if (!string.IsNullOrEmpty(feature.typPrzewodu.ToString())) result.Add("typPrzewodu:" + feature.typPrzewodu);
      if (!string.IsNullOrEmpty(feature.typPrzewodu.ToString())) result.Add("rodzaj:" + feature.rodzaj);
      if (feature.srednica.HasValue) result.Add("srednica:" + feature.srednica);
      if (feature.wymiarPionowy.HasValue) result.Add("wymiarPionowy:" + feature.wymiarPionowy);
      if (feature.wymiarPoziomy.HasValue) result.Add("wymiarPoziomy:" + feature.wymiarPoziomy);
    }

    private static void Add(GES_PrzewodElektroenergetyczny feature, ref List<string> result)
    {
      if (!string.IsNullOrEmpty(feature.typPrzewodu.ToString())) result.Add("typPrzewodu:" + feature.typPrzewodu);
    }

    private static void Add(GES_PrzewodGazowy feature, ref List<string> result)
    {
      if (!string.IsNullOrEmpty(feature.typPrzewodu.ToString())) result.Add("typPrzewodu:" + feature.typPrzewodu);
      if (feature.srednica.HasValue) result.Add("srednica:" + feature.srednica);
    }

    private static void Add(GES_PrzewodCieplowniczy feature, ref List<string> result)
    {
      if (!string.IsNullOrEmpty(feature.typPrzewodu.ToString())) result.Add("typPrzewodu:" + feature.typPrzewodu);
      if (feature.srednica.HasValue) result.Add("srednica:" + feature.srednica);
    }

    private static void Add(GES_PrzewodSpecjalny feature, ref List<string> result)
    {
      if (!string.IsNullOrEmpty(feature.typPrzewodu.ToString())) result.Add("typPrzewodu:" + feature.typPrzewodu);
      if (feature.srednica.HasValue) result.Add("srednica:" + feature.srednica);
    }

    /// <summary>
    /// wiazka is always written, through its own ToString.
    /// </summary>
    private static void Add(GES_PrzewodTelekomunikacyjny feature, ref List<string> result)
    {
      if (!string.IsNullOrEmpty(feature.typPrzewodu.ToString())) result.Add("typPrzewodu:" + feature.typPrzewodu);
      result.Add("wiazka:" + feature.wiazka.ToString());
    }

    /// <summary>
    /// An unidentified pipe adds only its diameter, when set.
    /// </summary>
    private static void Add(GES_PrzewodNiezidentyfikowany feature, ref List<string> result)
    {
      if (feature.srednica.HasValue) result.Add("srednica:" + feature.srednica);
    }

    /// <summary>
    /// Each network's device overload writes only rodzajUrzadzenia; the geometry was already
    /// written by the GES_UrzadzenieZwiazaneZPrzewodami overload.
    /// </summary>
    private static void Add(GES_UrzadzeniaSiecWodociagowa feature, ref List<string> result)
    {
      result.Add("rodzajUrzadzenia:" + feature.rodzajUrzadzenia);
    }

    private static void Add(GES_UrzadzeniaSiecKanalizacyjna feature, ref List<string> result)
    {
      result.Add("rodzajUrzadzenia:" + feature.rodzajUrzadzenia);
    }

    private static void Add(GES_UrzadzeniaSiecCieplownicza feature, ref List<string> result)
    {
      result.Add("rodzajUrzadzenia:" + feature.rodzajUrzadzenia);
    }

    private static void Add(GES_UrzadzeniaSiecGazowa feature, ref List<string> result)
    {
      result.Add("rodzajUrzadzenia:" + feature.rodzajUrzadzenia);
    }

    private static void Add(GES_UrzadzeniaSiecElektroenergetyczna feature, ref List<string> result)
    {
      result.Add("rodzajUrzadzenia:" + feature.rodzajUrzadzenia);
    }

    private static void Add(GES_UrzadzeniaSiecTelekomunikacyjna feature, ref List<string> result)
    {
      result.Add("rodzajUrzadzenia:" + feature.rodzajUrzadzenia);
    }

    private static void Add(GES_UrzadzeniaTechniczneSieciSpecjalnej feature, ref List<string> result)
    {
      result.Add("rodzajUrzadzenia:" + feature.rodzajUrzadzenia);
    }

    /// <summary>
    /// Writes nothing: an unidentified device is described by the shared GESUT lines and the
    /// geometry line from GES_UrzadzenieZwiazaneZPrzewodami.
    /// </summary>
    private static void Add(GES_UrzadzenieNiezidentyfikowane feature, ref List<string> result)
    {
    }
    #endregion COMMON
  }
}
