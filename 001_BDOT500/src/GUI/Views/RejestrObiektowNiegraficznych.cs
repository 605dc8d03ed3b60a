/*
 * Registers each non-graphical EGiB object type in one table, so callers can handle every kind
 * through the same five hooks: a display name, the model type, a factory, a short label, a
 * multi-line detail text and an editing wrapper. A caller finds the entry for a runtime type with
 * DlaTypu and then calls its delegates. Factories create a new object with a generated identifier
 * and, for some types, dates preset to the current time. Label and detail methods cast the
 * incoming FeatureBase with `as`, return "" for null, and fall back to a bracketed placeholder
 * when the identifying fields are empty.
 */
using System;
using System.Collections.Generic;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.Services;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Rejestr obiektów niegraficznych EGiB: tabela typ→fabryka→etykieta→szczegóły→wrapper.
    /// </summary>
    public static class RejestrObiektowNiegraficznych
    {
        /// <summary>
        /// Public, mutable static list. DlaTypu scans it in order and returns the first match, so
        /// if two entries shared the same Typ, the later one could never be returned by DlaTypu.
        /// </summary>
        public static List<TypObiektuNiegraficznego> Typy = new List<TypObiektuNiegraficznego>
        {
            new TypObiektuNiegraficznego
            {
                // Every delegate receives a plain FeatureBase and narrows it with `as`. If an
                // object of another type is passed in, the cast yields null, and the label and
                // detail methods in this class then return "" instead of throwing.
                Nazwa = "Adres nieruchomości",
                Typ = typeof(EGB_AdresNieruchomosci),
                Utworz = UtworzAdres,
                Etykieta = f => EtykietaAdres(f as EGB_AdresNieruchomosci),
                Szczegoly = f => AdresyHelper.Opis(f as EGB_AdresNieruchomosci),
                UtworzWrapper = f => new EGB_AdresWrapper(f as EGB_AdresNieruchomosci),
            },
            new TypObiektuNiegraficznego
            {
                Nazwa = "Adres podmiotu",
                Typ = typeof(EGB_AdresPodmiotu),
                Utworz = UtworzAdresPodmiotu,
                UtworzWrapper = f => new EGB_AdresPodmiotuWrapper(f as EGB_AdresPodmiotu),
                Etykieta = f => EtykietaAdresPodmiotu(f),
                Szczegoly = f => SzczegolyAdresPodmiotu(f as EGB_AdresPodmiotu),
            },
            new TypObiektuNiegraficznego
            {
                Nazwa = "Dokument",
                Typ = typeof(EGB_Dokument),
                Utworz = UtworzDokument,
                Etykieta = f => EtykietaDokument(f as EGB_Dokument),
                Szczegoly = f => SzczegolyDokument(f as EGB_Dokument),
                UtworzWrapper = f => new EGB_DokumentWrapper(f as EGB_Dokument),
            },
            new TypObiektuNiegraficznego
            {
                Nazwa = "Operat techniczny",
                Typ = typeof(EGB_OperatTechniczny),
                Utworz = UtworzOperat,
                Etykieta = f => EtykietaOperat(f as EGB_OperatTechniczny),
                Szczegoly = f => SzczegolyOperat(f as EGB_OperatTechniczny),
                UtworzWrapper = f => new EGB_OperatTechnicznyWrapper(f as EGB_OperatTechniczny),
            },
            new TypObiektuNiegraficznego
            {
                Nazwa = "Zmiana",
                Typ = typeof(EGB_Zmiana),
                Utworz = UtworzZmiane,
                Etykieta = f => EtykietaZmiana(f as EGB_Zmiana),
                Szczegoly = f => SzczegolyZmiana(f as EGB_Zmiana),
                UtworzWrapper = f => new EGB_ZmianaWrapper(f as EGB_Zmiana),
            },
            new TypObiektuNiegraficznego
            {
                Nazwa = "Osoba fizyczna",
                Typ = typeof(EGB_OsobaFizyczna),
                Utworz = UtworzOsobaFizyczna,
                UtworzWrapper = f => new EGB_OsobaFizycznaWrapper(f as EGB_OsobaFizyczna),
                Etykieta = f => EtykietaOsobaFizyczna(f as EGB_OsobaFizyczna),
                Szczegoly = f => SzczegolyOsobaFizyczna(f as EGB_OsobaFizyczna),
            },
            new TypObiektuNiegraficznego
            {
                Nazwa = "Małżeństwo",
                Typ = typeof(EGB_Malzenstwo),
                Utworz = UtworzMalzenstwo,
                UtworzWrapper = f => new EGB_MalzenstwoWrapper(f as EGB_Malzenstwo),
                Etykieta = f => EtykietaMalzenstwo(f as EGB_Malzenstwo),
                Szczegoly = f => SzczegolyMalzenstwo(f as EGB_Malzenstwo),
            },
            new TypObiektuNiegraficznego
            {
                Nazwa = "Instytucja",
                Typ = typeof(EGB_Instytucja),
                Utworz = UtworzInstytucja,
                UtworzWrapper = f => new EGB_InstytucjaWrapper(f as EGB_Instytucja),
                Etykieta = f => EtykietaInstytucja(f as EGB_Instytucja),
                Szczegoly = f => SzczegolyInstytucja(f as EGB_Instytucja),
            },
            new TypObiektuNiegraficznego
            {
                Nazwa = "Podmiot grupowy",
                Typ = typeof(EGB_PodmiotGrupowy),
                Utworz = UtworzPodmiotGrupowy,
                UtworzWrapper = f => new EGB_PodmiotGrupowyWrapper(f as EGB_PodmiotGrupowy),
                Etykieta = f => EtykietaPodmiotGrupowy(f as EGB_PodmiotGrupowy),
                Szczegoly = f => SzczegolyPodmiotGrupowy(f as EGB_PodmiotGrupowy),
            },
            new TypObiektuNiegraficznego
            {
                Nazwa = "Wspólnota gruntowa",
                Typ = typeof(EGB_WspolnotaGruntowa),
                Utworz = UtworzWspolnotaGruntowa,
                UtworzWrapper = f => new EGB_WspolnotaGruntowaWrapper(f as EGB_WspolnotaGruntowa),
                Etykieta = f => EtykietaWspolnotaGruntowa(f as EGB_WspolnotaGruntowa),
                Szczegoly = f => SzczegolyWspolnotaGruntowa(f as EGB_WspolnotaGruntowa),
            },
            new TypObiektuNiegraficznego
            {
                Nazwa = "Lokal samodzielny",
                Typ = typeof(EGB_LokalSamodzielny),
                Utworz = UtworzLokalSamodzielny,
                UtworzWrapper = f => new EGB_LokalSamodzielnyWrapper(f as EGB_LokalSamodzielny),
                Etykieta = f => EtykietaLokal(f as EGB_LokalSamodzielny),
                Szczegoly = f => SzczegolyLokal(f as EGB_LokalSamodzielny),
            },
            new TypObiektuNiegraficznego
            {
                Nazwa = "Pomieszczenie przynależne",
                Typ = typeof(EGB_PomieszczeniePrzynalezneDoLokalu),
                Utworz = UtworzPomieszczenie,
                UtworzWrapper = f => new EGB_PomieszczeniePrzynalezneDoLokaluWrapper(f as EGB_PomieszczeniePrzynalezneDoLokalu),
                Etykieta = f => EtykietaPomieszczenie(f as EGB_PomieszczeniePrzynalezneDoLokalu),
                Szczegoly = f => SzczegolyPomieszczenie(f as EGB_PomieszczeniePrzynalezneDoLokalu),
            },
            new TypObiektuNiegraficznego
            {
                Nazwa = "Jednostka rejestrowa gruntów",
                Typ = typeof(EGB_JednostkaRejestrowaGruntow),
                Utworz = UtworzJRG,
                UtworzWrapper = f => new EGB_JednostkaRejestrowaGruntowWrapper(f as EGB_JednostkaRejestrowaGruntow),
                Etykieta = f => EtykietaJRG(f as EGB_JednostkaRejestrowaGruntow),
                Szczegoly = f => SzczegolyJRG(f as EGB_JednostkaRejestrowaGruntow),
            },
            new TypObiektuNiegraficznego
            {
                Nazwa = "Jednostka rejestrowa lokali",
                Typ = typeof(EGB_JednostkaRejestrowaLokali),
                Utworz = UtworzJRL,
                UtworzWrapper = f => new EGB_JednostkaRejestrowaLokaliWrapper(f as EGB_JednostkaRejestrowaLokali),
                Etykieta = f => EtykietaJRL(f as EGB_JednostkaRejestrowaLokali),
                Szczegoly = f => SzczegolyJRL(f as EGB_JednostkaRejestrowaLokali),
            },
            new TypObiektuNiegraficznego
            {
                Nazwa = "Udział we własności",
                Typ = typeof(EGB_UdzialWeWlasnosci),
                Utworz = UtworzUdzialWeWlasnosci,
                UtworzWrapper = f => new EGB_UdzialWeWlasnosciWrapper(f as EGB_UdzialWeWlasnosci),
                Etykieta = f => EtykietaUdzialWlasnosci(f as EGB_UdzialWeWlasnosci),
                Szczegoly = f => SzczegolyUdzialWlasnosci(f as EGB_UdzialWeWlasnosci),
            },
            new TypObiektuNiegraficznego
            {
                Nazwa = "Udział we władaniu",
                Typ = typeof(EGB_UdzialWeWladaniu),
                Utworz = UtworzUdzialWeWladaniu,
                UtworzWrapper = f => new EGB_UdzialWeWladaniuWrapper(f as EGB_UdzialWeWladaniu),
                Etykieta = f => EtykietaUdzialWladania(f as EGB_UdzialWeWladaniu),
                Szczegoly = f => SzczegolyUdzialWladania(f as EGB_UdzialWeWladaniu),
            },
        };

        /// <summary>
        /// Looks up the registry entry for a model type by exact Type equality. A subclass of a
        /// registered type does not match its base entry.
        /// </summary>
        public static TypObiektuNiegraficznego DlaTypu(Type typ)
        {
            // Linear scan over the sixteen entries; the first entry whose Typ equals the argument
            // wins.
            foreach (var c in Typy)
                if (c.Typ == typ)
                    return c;
            // Reached when no entry matches, including when typ is null, because every entry sets
            // Typ. Callers must handle the null result.
            return null;
        }

        // === Fabryki ===
        static FeatureBase UtworzAdres() => new EGB_AdresNieruchomosci { idIIP = EGB_FeatureDataGenerator.createID() };
        /// <summary>
        /// Each factory sets idIIP from EGB_FeatureDataGenerator.createID before the object is
        /// returned, so a new object already carries an identifier that labels such as
        /// EtykietaDokument can show.
        /// </summary>
        static FeatureBase UtworzAdresPodmiotu() => new EGB_AdresPodmiotu { idIIP = EGB_FeatureDataGenerator.createID() };
        /// <summary>
        /// DateTime.Now is read twice, so startObiekt and startWersjaObiekt can differ by a few
        /// ticks. Both are set to local time.
        /// </summary>
        static FeatureBase UtworzDokument() => new EGB_Dokument { idIIP = EGB_FeatureDataGenerator.createID(), startObiekt = DateTime.Now, startWersjaObiekt = DateTime.Now };
        /// <summary>
        /// The intake and preparation dates are non-nullable (SzczegolyOperat formats them
        /// directly). They are seeded with the creation time so the detail text shows a date rather
        /// than a default value.
        /// </summary>
        static FeatureBase UtworzOperat() => new EGB_OperatTechniczny { idIIP = EGB_FeatureDataGenerator.createID(), startObiekt = DateTime.Now, dataPrzyjeciaDoPZGIK = DateTime.Now, dataSporzadzenia = DateTime.Now };
        /// <summary>
        /// Both the report-intake and acceptance dates start as the creation time, and the user
        /// must change them if they differ.
        /// </summary>
        static FeatureBase UtworzZmiane() => new EGB_Zmiana { idIIP = EGB_FeatureDataGenerator.createID(), startObiekt = DateTime.Now, dataPrzyjeciaZgloszeniaZmiany = DateTime.Now, dataAkceptacjiZmiany = DateTime.Now };
        static FeatureBase UtworzOsobaFizyczna() => new EGB_OsobaFizyczna { idIIP = EGB_FeatureDataGenerator.createID() };
        static FeatureBase UtworzMalzenstwo() => new EGB_Malzenstwo { idIIP = EGB_FeatureDataGenerator.createID() };
        static FeatureBase UtworzInstytucja() => new EGB_Instytucja { idIIP = EGB_FeatureDataGenerator.createID() };
        static FeatureBase UtworzPodmiotGrupowy() => new EGB_PodmiotGrupowy { idIIP = EGB_FeatureDataGenerator.createID() };
        /// <summary>
        /// The only factory that presets status, to the value matching a land community.
        /// </summary>
        static FeatureBase UtworzWspolnotaGruntowa() => new EGB_WspolnotaGruntowa { idIIP = EGB_FeatureDataGenerator.createID(), status = EGB_StatusPodmiotuEwid.wspolnotaGruntowa };
        static FeatureBase UtworzLokalSamodzielny() => new EGB_LokalSamodzielny { idIIP = EGB_FeatureDataGenerator.createID() };
        static FeatureBase UtworzPomieszczenie() => new EGB_PomieszczeniePrzynalezneDoLokalu { idIIP = EGB_FeatureDataGenerator.createID() };
        static FeatureBase UtworzJRG() => new EGB_JednostkaRejestrowaGruntow { idIIP = EGB_FeatureDataGenerator.createID() };
        static FeatureBase UtworzJRL() => new EGB_JednostkaRejestrowaLokali { idIIP = EGB_FeatureDataGenerator.createID() };
        static FeatureBase UtworzUdzialWeWlasnosci() => new EGB_UdzialWeWlasnosci { idIIP = EGB_FeatureDataGenerator.createID() };
        static FeatureBase UtworzUdzialWeWladaniu() => new EGB_UdzialWeWladaniu { idIIP = EGB_FeatureDataGenerator.createID() };

        // === Etykiety ===
        static string EtykietaAdres(EGB_AdresNieruchomosci a) => a == null ? "" : a.ToString();

        /// <summary>
        /// Builds a short label: the identifier and the title joined by " | ", or just the title
        /// when there is no identifier.
        /// </summary>
        static string EtykietaDokument(EGB_Dokument d)
        {
            if (d == null) return "";
            // An empty or null title is replaced by a placeholder, so the label is never empty for
            // a non-null document.
            var tytul = string.IsNullOrEmpty(d.tytul) ? "(bez tytułu)" : d.tytul;
            // idIIP is turned into text only when present. For example, idIIP "ABC" with no title
            // gives "ABC | (bez tytułu)".
            var id = d.idIIP == null ? "" : d.idIIP.ToString();
            // If idIIP.ToString() is empty, the separator is left out, so no label starts with " |
            // ".
            return string.IsNullOrEmpty(id) ? tytul : id + " | " + tytul;
        }

        /// <summary>
        /// One line per field, in a fixed order. Null string fields add nothing after the colon,
        /// because string concatenation treats null as empty.
        /// </summary>
        static string SzczegolyDokument(EGB_Dokument d)
        {
            if (d == null) return "";
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("Tytuł: " + d.tytul);
            sb.AppendLine("Rodzaj: " + d.rodzajDokumentu.ToString());
            // The document date is nullable. When it is absent the line ends after the colon, and
            // when present it is formatted in the current culture's short date pattern.
            sb.AppendLine("Data dokumentu: " + (d.dataDokumentu.HasValue ? d.dataDokumentu.Value.ToShortDateString() : ""));
            sb.AppendLine("Twórca: " + d.nazwaTworcyDokumentu);
            sb.AppendLine("Sygnatura: " + d.sygnaturaDokumentu);
            sb.AppendLine("Ozn. kancelaryjne: " + d.oznKancelaryjneDokumentu);
            return sb.ToString();
        }

        /// <summary>
        /// Label priority: PZGiK identifier first, then idIIP, then the "(operat)" placeholder.
        /// </summary>
        static string EtykietaOperat(EGB_OperatTechniczny o)
        {
            if (o == null) return "";
            // idIIP is used only when the PZGiK identifier is null or empty, and is checked for
            // null before ToString.
            var txt = string.IsNullOrEmpty(o.identyfikatorOperatuWgPZGIK) ? (o.idIIP == null ? "" : o.idIIP.ToString()) : o.identyfikatorOperatuWgPZGIK;
            // Covers the case where both identifiers are missing, or idIIP gives empty text.
            return string.IsNullOrEmpty(txt) ? "(operat)" : txt;
        }

        /// <summary>
        /// Unlike the label, the details show the PZGiK identifier alone, with no idIIP fallback.
        /// </summary>
        static string SzczegolyOperat(EGB_OperatTechniczny o)
        {
            if (o == null) return "";
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("Identyfikator PZGiK: " + o.identyfikatorOperatuWgPZGIK);
            // Both dates are always printed. Objects from UtworzOperat start with the creation
            // time, not a default value.
            sb.AppendLine("Data przyjęcia: " + o.dataPrzyjeciaDoPZGIK.ToShortDateString());
            sb.AppendLine("Data sporządzenia: " + o.dataSporzadzenia.ToShortDateString());
            sb.AppendLine("Twórca: " + o.nazwaTworcy);
            sb.AppendLine("Opis: " + o.opisOperatu);
            return sb.ToString();
        }

        /// <summary>
        /// Label is the change number, followed by " | " and the description when one exists.
        /// </summary>
        static string EtykietaZmiana(EGB_Zmiana z)
        {
            if (z == null) return "";
            // A missing number becomes "(zmiana)". For example, nrZmiany "" and opisZmiany
            // "korekta" give "(zmiana) | korekta".
            var nr = string.IsNullOrEmpty(z.nrZmiany) ? "(zmiana)" : z.nrZmiany;
            // The separator is added only when a description exists, so "12" with no description
            // gives "12".
            return string.IsNullOrEmpty(z.opisZmiany) ? nr : nr + " | " + z.opisZmiany;
        }

        static string SzczegolyZmiana(EGB_Zmiana z)
        {
            if (z == null) return "";
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("Numer: " + z.nrZmiany);
            sb.AppendLine("Opis: " + z.opisZmiany);
            sb.AppendLine("Przyjęcie zgłoszenia: " + z.dataPrzyjeciaZgloszeniaZmiany.ToShortDateString());
            sb.AppendLine("Akceptacja: " + z.dataAkceptacjiZmiany.ToShortDateString());
            return sb.ToString();
        }

        /// <summary>
        /// Takes FeatureBase directly with no cast, so the label is whatever the object's ToString
        /// returns, with "(adres)" when that text is null or empty.
        /// </summary>
        static string EtykietaAdresPodmiotu(FeatureBase f)
        {
            if (f == null) return "";
            var txt = f.ToString();
            return string.IsNullOrEmpty(txt) ? "(adres)" : txt;
        }

        /// <summary>
        /// Prints the postal address fields one per line. Null fields leave the value part blank.
        /// </summary>
        static string SzczegolyAdresPodmiotu(EGB_AdresPodmiotu a)
        {
            if (a == null) return "";
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("Kraj: " + a.kraj);
            sb.AppendLine("Miejscowość: " + a.miejscowosc);
            sb.AppendLine("Kod pocztowy: " + a.kodPocztowy);
            sb.AppendLine("Ulica: " + a.ulica);
            sb.AppendLine("Nr porządkowy: " + a.numerPorzadkowy);
            sb.AppendLine("Nr lokalu: " + a.numerLokalu);
            return sb.ToString();
        }

        /// <summary>
        /// Label is "first name surname", built from the first given name and the first part of the
        /// surname only.
        /// </summary>
        static string EtykietaOsobaFizyczna(EGB_OsobaFizyczna o)
        {
            if (o == null) return "";
            var imie = string.IsNullOrEmpty(o.pierwszeImie) ? "" : o.pierwszeImie;
            var nazwisko = string.IsNullOrEmpty(o.pierwszyCzlonNazwiska) ? "" : o.pierwszyCzlonNazwiska;
            // Trim removes the joining space when one part is missing. First name "Anna" with no
            // surname gives "Anna", not "Anna ".
            var txt = (imie + " " + nazwisko).Trim();
            // Both parts empty gives the placeholder, never a blank label.
            return string.IsNullOrEmpty(txt) ? "(osoba fizyczna)" : txt;
        }

        /// <summary>
        /// Second names and surname parts are joined with a space even when absent, so a person
        /// with one given name shows a trailing space on that line.
        /// </summary>
        static string SzczegolyOsobaFizyczna(EGB_OsobaFizyczna o)
        {
            if (o == null) return "";
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("Imię: " + o.pierwszeImie + " " + o.drugieImie);
            sb.AppendLine("Nazwisko: " + o.pierwszyCzlonNazwiska + " " + o.drugiCzlonNazwiska);
            sb.AppendLine("Imię ojca: " + o.imieOjca);
            sb.AppendLine("Imię matki: " + o.imieMatki);
            sb.AppendLine("PESEL: " + o.pesel);
            sb.AppendLine("Płeć: " + o.plec.ToString());
            sb.AppendLine("Status: " + o.status.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Label is the two spouses' labels joined by an em dash. The spouses are resolved through
        /// OpisMalzonka from the osobaFizyczna2 and osobaFizyczna3 links.
        /// </summary>
        static string EtykietaMalzenstwo(EGB_Malzenstwo m)
        {
            if (m == null) return "";
            // Each side is "" for a missing link, the raw href for an unresolved one, or the
            // linked object's label.
            var m1 = OpisMalzonka(m.osobaFizyczna2);
            var m2 = OpisMalzonka(m.osobaFizyczna3);
            // The placeholder is used only when neither spouse yields any text.
            if (string.IsNullOrEmpty(m1) && string.IsNullOrEmpty(m2))
                return "(małżeństwo)";
            // Trim(' ', '—') removes the dangling separator when one side is empty. For example,
            // m1 "Jan Nowak" and m2 "" give "Jan Nowak — ", which is trimmed to "Jan Nowak".
            return (m1 + " — " + m2).Trim(' ', '—');
        }

        /// <summary>
        /// Turns a Link into display text by looking up the object whose idIIP equals link.href.
        /// </summary>
        static string OpisMalzonka(Link link)
        {
            // A null link or an empty href gives "", which callers treat as "no spouse".
            if (link == null || string.IsNullOrEmpty(link.href))
                return "";
            // Resolution depends on what ObiektyHelper.FindByIdIIP can find at call time, so the
            // same link can show differently before and after the target object exists.
            var fb = ObiektyHelper.FindByIdIIP(link.href);
            // An unresolved reference shows the href itself, so a dangling link stays visible
            // instead of disappearing.
            return fb == null ? link.href : ObiektyHelper.Etykieta(fb);
        }

        /// <summary>
        /// Shows the status and both spouses, using the same resolution as the label. Missing
        /// spouses leave their lines blank after the colon.
        /// </summary>
        static string SzczegolyMalzenstwo(EGB_Malzenstwo m)
        {
            if (m == null) return "";
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("Status: " + m.status.ToString());
            sb.AppendLine("Małżonek 1: " + OpisMalzonka(m.osobaFizyczna2));
            sb.AppendLine("Małżonek 2: " + OpisMalzonka(m.osobaFizyczna3));
            return sb.ToString();
        }

        /// <summary>
        /// Label priority: short name, then full name, then "(instytucja)".
        /// </summary>
        static string EtykietaInstytucja(EGB_Instytucja i)
        {
            if (i == null) return "";
            // string.IsNullOrEmpty treats a null and an empty short name the same, so either falls
            // through to the full name.
            if (!string.IsNullOrEmpty(i.nazwaSkrocona)) return i.nazwaSkrocona;
            if (!string.IsNullOrEmpty(i.nazwaPelna)) return i.nazwaPelna;
            return "(instytucja)";
        }

        /// <summary>
        /// Prints both names even when one was used for the label, plus REGON and status.
        /// </summary>
        static string SzczegolyInstytucja(EGB_Instytucja i)
        {
            if (i == null) return "";
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("Nazwa pełna: " + i.nazwaPelna);
            sb.AppendLine("Nazwa skrócona: " + i.nazwaSkrocona);
            sb.AppendLine("REGON: " + i.regon);
            sb.AppendLine("Status: " + i.status.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Same priority as institutions: short name, full name, then the "(podmiot grupowy)"
        /// placeholder.
        /// </summary>
        static string EtykietaPodmiotGrupowy(EGB_PodmiotGrupowy p)
        {
            if (p == null) return "";
            if (!string.IsNullOrEmpty(p.nazwaSkrocona)) return p.nazwaSkrocona;
            if (!string.IsNullOrEmpty(p.nazwaPelna)) return p.nazwaPelna;
            return "(podmiot grupowy)";
        }

        /// <summary>
        /// Besides the names, REGON and status, it reports how many people the group holds.
        /// </summary>
        static string SzczegolyPodmiotGrupowy(EGB_PodmiotGrupowy p)
        {
            if (p == null) return "";
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("Nazwa pełna: " + p.nazwaPelna);
            sb.AppendLine("Nazwa skrócona: " + p.nazwaSkrocona);
            sb.AppendLine("REGON: " + p.regon);
            sb.AppendLine("Status: " + p.status.ToString());
            // The member count comes from osobaFizyczna4. A null collection is shown as 0 rather
            // than throwing.
            sb.AppendLine("Liczba osób: " + (p.osobaFizyczna4 == null ? 0 : p.osobaFizyczna4.Count));
            return sb.ToString();
        }

        /// <summary>
        /// Label is the community name, or the "(wspólnota gruntowa)" placeholder when it is null
        /// or empty.
        /// </summary>
        static string EtykietaWspolnotaGruntowa(EGB_WspolnotaGruntowa w)
        {
            if (w == null) return "";
            if (!string.IsNullOrEmpty(w.nazwa)) return w.nazwa;
            return "(wspólnota gruntowa)";
        }

        /// <summary>
        /// Summarises the community by counts, not by listing the entitled parties.
        /// </summary>
        static string SzczegolyWspolnotaGruntowa(EGB_WspolnotaGruntowa w)
        {
            if (w == null) return "";
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("Nazwa: " + w.nazwa);
            sb.AppendLine("Status: " + w.status.ToString());
            // Only the presence of a managing company is reported, as "tak" or "brak", not its
            // identity.
            sb.AppendLine("Spółka zarządzająca: " + (w.spolkaZarzadzajaca != null ? "tak" : "brak"));
            // Each of the three entitled-party collections is counted separately, with null
            // counted as 0.
            sb.AppendLine("Podmiotów uprawnionych: " + (w.podmiotUprawniony == null ? 0 : w.podmiotUprawniony.Count));
            sb.AppendLine("Małżeństw uprawnionych: " + (w.malzenstwoUprawnione == null ? 0 : w.malzenstwoUprawnione.Count));
            sb.AppendLine("Osób fizycznych uprawnionych: " + (w.osobaFizycznaUprawniona == null ? 0 : w.osobaFizycznaUprawniona.Count));
            return sb.ToString();
        }

        /// <summary>
        /// Label is the unit identifier, or "(lokal)" when it is empty.
        /// </summary>
        static string EtykietaLokal(EGB_LokalSamodzielny l)
        {
            if (l == null) return "";
            if (!string.IsNullOrEmpty(l.idLokalu)) return l.idLokalu;
            return "(lokal)";
        }

        /// <summary>
        /// Lists the unit's identifier, kind, floor and the number of attached rooms.
        /// </summary>
        static string SzczegolyLokal(EGB_LokalSamodzielny l)
        {
            if (l == null) return "";
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("ID lokalu: " + l.idLokalu);
            sb.AppendLine("Rodzaj: " + l.rodzajLokalu.ToString());
            // The floor number is nullable. An absent value leaves the line blank, while 0 is
            // printed as "0".
            sb.AppendLine("Nr kondygnacji: " + (l.nrKondygnacji.HasValue ? l.nrKondygnacji.Value.ToString() : ""));
            sb.AppendLine("Pomieszczeń przynależnych: " + (l.pomPrzynalezne == null ? 0 : l.pomPrzynalezne.Count));
            return sb.ToString();
        }

        /// <summary>
        /// Label is the name of the room-kind enum value, so it has no placeholder branch like the
        /// other labels.
        /// </summary>
        static string EtykietaPomieszczenie(EGB_PomieszczeniePrzynalezneDoLokalu p)
        {
            if (p == null) return "";
            // Enum ToString gives the member name, or the number for an undefined value, so a
            // non-null room never gets an empty label.
            return p.rodzajPomieszczeniaPrzynaleznego.ToString();
        }

        /// <summary>
        /// The detail text holds a single line, the room kind, the same value the label shows.
        /// </summary>
        static string SzczegolyPomieszczenie(EGB_PomieszczeniePrzynalezneDoLokalu p)
        {
            if (p == null) return "";
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("Rodzaj: " + p.rodzajPomieszczeniaPrzynaleznego.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Label is the registration unit identifier, or "(JRG)" when it is empty.
        /// </summary>
        static string EtykietaJRG(EGB_JednostkaRejestrowaGruntow j)
        {
            if (j == null) return "";
            if (!string.IsNullOrEmpty(j.idJednostkiRejestrowej)) return j.idJednostkiRejestrowej;
            return "(JRG)";
        }

        /// <summary>
        /// Shows the identifier and the registration group enum as text.
        /// </summary>
        static string SzczegolyJRG(EGB_JednostkaRejestrowaGruntow j)
        {
            if (j == null) return "";
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("ID jednostki: " + j.idJednostkiRejestrowej);
            sb.AppendLine("Grupa rejestrowa: " + j.grupaRejestrowa.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Same rule as for land units, with the "(JRL)" placeholder.
        /// </summary>
        static string EtykietaJRL(EGB_JednostkaRejestrowaLokali j)
        {
            if (j == null) return "";
            if (!string.IsNullOrEmpty(j.idJednostkiRejestrowej)) return j.idJednostkiRejestrowej;
            return "(JRL)";
        }

        /// <summary>
        /// Adds the unit's share in the common property, shown as a fraction, between the
        /// identifier and the registration group.
        /// </summary>
        static string SzczegolyJRL(EGB_JednostkaRejestrowaLokali j)
        {
            if (j == null) return "";
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("ID jednostki: " + j.idJednostkiRejestrowej);
            // Numerator and denominator are joined with "/" as they are, with no check that either
            // is set.
            sb.AppendLine("Udział: " + j.licznikUdzialuWNieruchomWspolnej + "/" + j.mianownikUdzialuWNieruchomWspolnej);
            sb.AppendLine("Grupa rejestrowa: " + j.grupaRejestrowa.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Label is "Udział własności" followed by the fraction, but only when both parts have
        /// values.
        /// </summary>
        static string EtykietaUdzialWlasnosci(EGB_UdzialWeWlasnosci u)
        {
            if (u == null) return "";
            // Both nullable parts are required. Numerator 1 and denominator 2 give "1/2", and a
            // missing denominator gives "".
            var ud = (u.licznikUlamkaOkreslajacegoWartoscUdzialu.HasValue && u.mianownikUlamkaOkreslajacegoWartoscUdzialu.HasValue)
                ? (u.licznikUlamkaOkreslajacegoWartoscUdzialu + "/" + u.mianownikUlamkaOkreslajacegoWartoscUdzialu)
                : "";
            // Trim removes the trailing space when the fraction is empty, leaving "Udział
            // własności".
            return ("Udział własności " + ud).Trim();
        }

        /// <summary>
        /// Shows the right kind, the fraction, and counts of share objects and holders, with null
        /// collections shown as 0.
        /// </summary>
        static string SzczegolyUdzialWlasnosci(EGB_UdzialWeWlasnosci u)
        {
            if (u == null) return "";
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("Rodzaj prawa: " + u.rodzajPrawa.ToString());
            // Unlike the label, each side of the fraction is printed on its own. A missing
            // numerator with denominator 2 shows "/2".
            sb.AppendLine("Udział: " + (u.licznikUlamkaOkreslajacegoWartoscUdzialu.HasValue ? u.licznikUlamkaOkreslajacegoWartoscUdzialu.ToString() : "") +
                "/" + (u.mianownikUlamkaOkreslajacegoWartoscUdzialu.HasValue ? u.mianownikUlamkaOkreslajacegoWartoscUdzialu.ToString() : ""));
            sb.AppendLine("Przedmiotów: " + (u.przedmiotUdzialuWlasnosci == null ? 0 : u.przedmiotUdzialuWlasnosci.Count));
            sb.AppendLine("Podmiotów: " + (u.podmiotUdzialuWlasnosci == null ? 0 : u.podmiotUdzialuWlasnosci.Count));
            return sb.ToString();
        }

        /// <summary>
        /// Label is "Udział władania" followed by numerator/denominator, with no check for missing
        /// parts, unlike the ownership-share label.
        /// </summary>
        static string EtykietaUdzialWladania(EGB_UdzialWeWladaniu u)
        {
            if (u == null) return "";
            // The fraction is built by plain concatenation, so whatever each field converts to
            // appears on each side of the slash.
            return "Udział władania " + u.licznikUlamkaOkreslajacegoWartoscUdzialu + "/" + u.mianownikUlamkaOkreslajacegoWartoscUdzialu;
        }

        /// <summary>
        /// Mirrors the ownership-share details for possession: kind of possession, fraction, and
        /// counts of objects and holders.
        /// </summary>
        static string SzczegolyUdzialWladania(EGB_UdzialWeWladaniu u)
        {
            if (u == null) return "";
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("Rodzaj władania: " + u.rodzajWladania.ToString());
            // The fraction is concatenated here in the same way as in EtykietaUdzialWladania.
            sb.AppendLine("Udział: " + u.licznikUlamkaOkreslajacegoWartoscUdzialu + "/" + u.mianownikUlamkaOkreslajacegoWartoscUdzialu);
            sb.AppendLine("Przedmiotów: " + (u.przedmiotUdzialuWladania == null ? 0 : u.przedmiotUdzialuWladania.Count));
            sb.AppendLine("Podmiotów: " + (u.podmiotUdzialuWeWladaniu == null ? 0 : u.podmiotUdzialuWeWladaniu.Count));
            return sb.ToString();
        }
    }
}
