/*
 * Turns flat lines of text in key:value form into data-model feature objects. SplitFeatures cuts a
 * multi-feature line list into chunks, each starting at a line that begins with "Type:".
 * ExplodeData turns one chunk into a dictionary, and Get picks a nested static builder by
 * comparing the Type value with short class names. Each builder reads its own keys: the ones read
 * through the throwing indexer are required, and the ones guarded by ContainsKey or TryGetValue
 * are optional. Many builders hand the same dictionary to EGB_OgolnyObiektBuilder or
 * OT_ObiektBDOT500Builder for the members shared across a family. The only shared state is the
 * static read-only sets of type names.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.GESUT;
using System;
using System.Collections.Generic;
using System.Linq;
using PRG = BDOT500.DataModel.PRG;
using OG = BDOT500.DataModel.OG;

namespace BDOT500.Services
{
    /// <summary>
    /// Holds one feature's raw lines and turns them into a FeatureBase through Get. The static
    /// helpers let callers go from a whole multi-feature line list straight to a feature list
    /// without creating instances themselves. Every nested builder class is a stateless static
    /// mapper from the exploded dictionary to one data-model type, so the builders can be called in
    /// any order and from any number of chunks.
    /// </summary>
    public class FeatureFromStringsBuilder : FeatureDataProvider
    {
        /// <summary>
        /// The lines of a single feature, kept as the same list reference the constructor received.
        /// Get explodes it afresh on each call, so edits to that list between calls change the
        /// result.
        /// </summary>
        List<string> Data;
        /// <summary>
        /// Stores the list without checking it. A null list is only noticed later, when Get passes
        /// it to ExplodeData and ForEach is invoked on it.
        /// </summary>
        public FeatureFromStringsBuilder(List<string> data)
        {
            Data = data;
        }

        /// <summary>
        /// Turns lines of the form key:value into a dictionary. Each non-empty line is split on
        /// every colon. The text before the first colon is the key, and the rest, with its colons
        /// restored, is the value. Keys and values are not trimmed, so "Type: X" yields the value "
        /// X", which then matches no branch in Get. A line without any colon is dropped. When a key
        /// repeats, the later line overwrites the earlier one.
        /// </summary>
        public static Dictionary<string, string> ExplodeData(List<string> data)
        {
            var result = new Dictionary<string, string>();

            // List.ForEach visits the lines in order, which is what makes the last duplicate key
            // win.
            data.ForEach((s) =>
            {
                // Null and empty lines are skipped before Split, so blank separator lines in the
                // input are harmless here.
                if (!string.IsNullOrEmpty(s))
                {
                    // Split on ':' with no count limit. "idDzialki:123" gives two parts, "x:12:30"
                    // gives three, and a line such as "plain text" gives one part and falls
                    // through both branches below without being stored.
                    var parts = s.Split(':');
                    if (parts.Length == 2)
                    {
                        // Exactly one colon, so the indexer adds or replaces. "Type:EGB_Budynek"
                        // stores Type = EGB_Budynek. "opis:" stores an empty value, which later
                        // passes ContainsKey checks but fails the Length > 0 checks used before
                        // splitting on '!'.
                        result[parts[0]] = parts[1];
                    }
                    else if (parts.Length > 2)
                    {
                        // Possible case is when numerKW is connected to other value (so there didn't exist a space before and after ":" sign)
                        var key = parts[0];
                        // Rebuilds the value from the second part onward. For "x:12:30", the value
                        // starts as "12" and the loop appends ":30", giving "12:30". For "k:a::b",
                        // the empty middle part is kept, so the value comes back as "a::b"
                        // unchanged.
                        var value = parts[1];
                        for (int i = 2; i < parts.Length; ++i)
                        {
                            value = value + ":" + parts[i];
                        }

                        // Same overwrite rule as the two-part case, so a later line with the same
                        // key replaces this value.
                        result[key] = value;
                    }
                }
            });

            // Returns an empty dictionary, not null, when every line was empty or had no colon.
            // Get then reads the Type key with the indexer and throws KeyNotFoundException.
            return result;
        }

        /// <summary>
        /// Splits a multi-feature line list into chunks and builds each one through a fresh
        /// instance's Get, keeping the order of the input. Chunks whose Type matches no branch in
        /// Get yield null and are left out, so the result can be shorter than the chunk count. An
        /// exception thrown by any builder is not caught here. It ends the whole call, and the
        /// features built so far are not returned.
        /// </summary>
        public static List<FeatureBase> GetFeatures(List<string> Data)
        {
            // Lines before the first Type line never reach a builder, because SplitFeatures drops
            // them.
            var chunks = SplitFeatures(Data);

            var features = new List<FeatureBase>();
            foreach (var chunk in chunks)
            {
                // A new instance per chunk, so nothing read from one feature can leak into the
                // next.
                var feature = new FeatureFromStringsBuilder(chunk).Get();
                // Null only comes from an unrecognised Type value, and such chunks are skipped
                // without notice.
                if (feature != null)
                    features.Add(feature);
            }

            return features;
        }

        /// <summary>
        /// Cuts a flat line list into per-feature chunks, each starting with a line that begins
        /// with "Type:". Example: ["x:1", "Type:A", "k:v", "Type:B"] gives [["Type:A", "k:v"],
        /// ["Type:B"]]. The leading "x:1" has no chunk to join and is lost. The prefix must sit at
        /// position 0 with this exact spelling, so " Type:A" does not start a chunk and ends up as
        /// a normal line of the current one.
        /// </summary>
        public static List<List<string>> SplitFeatures(List<string> data)
        {
            var chunks = new List<List<string>>();

            // Null or empty input gives an empty list rather than null, so GetFeatures simply
            // returns no features.
            if (data == null || data.Count == 0)
                return chunks;

            // Stays null until the first Type line, which is how the lines before it are
            // discarded.
            List<string> currentChunk = null;

            foreach (var line in data)
            {
                // StartsWith is called on every line, so the list must hold no null entries here,
                // unlike ExplodeData, which skips them.
                if (line.StartsWith("Type:"))
                {
                    // Closes the previous chunk before starting the next one. On the first Type
                    // line there is no previous chunk yet, so nothing is added.
                    if (currentChunk != null && currentChunk.Count > 0)
                    {
                        chunks.Add(currentChunk);
                    }
                    // The Type line itself is added just below, so each chunk begins with its own
                    // Type line and holds at least that one line.
                    currentChunk = new List<string>();
                }

                // Every line from a Type line up to the next one goes into the current chunk,
                // blank ones included. ExplodeData later ignores the blank ones.
                if (currentChunk != null)
                {
                    currentChunk.Add(line);
                }
            }

            // The last chunk has no following Type line to close it, so it is added after the
            // loop.
            if (currentChunk != null && currentChunk.Count > 0)
            {
                chunks.Add(currentChunk);
            }

            return chunks;
        }

        /// <summary>
        /// Explodes the stored lines and picks a builder by comparing the Type value with the short
        /// class name of each supported model type. typeof(...).Name carries no namespace. Branches
        /// are tried top to bottom, and the first equal one wins. The comparison is exact and
        /// case-sensitive. An unmatched Type returns null. A chunk without a Type key makes the
        /// indexer throw KeyNotFoundException before any branch runs.
        /// </summary>
        public override FeatureBase Get()
        {
            var DictData = ExplodeData(Data);
            // Stays null when no branch matches, which GetFeatures treats as a chunk to skip.
            FeatureBase feature = null;

            // OT features
            if(DictData["Type"] == typeof(OT_ZagospodarowanieTerenu).Name)
            {
                // Each branch hands the whole dictionary to one builder. The builder alone decides
                // which keys it requires, and missing required keys surface as
                // KeyNotFoundException from inside that builder.
                feature = OT_ZagospodarowanieTerenuBuilder.FromStrings(DictData);
            }
            else if(DictData["Type"] == typeof(OT_Budowle).Name)
            {
                feature = OT_BudowleBuilder.FromStrings(DictData);
            }
            else if(DictData["Type"] == typeof(OT_BudynekNiewykazanyWEGIB).Name)
            {
                feature = OT_BudynekNiewykazanyWEGIBBuilder.FromStrings(DictData);
            }
            else if(DictData["Type"] == typeof(OT_ObiektTrwaleZwiazanyZBudynkami).Name)
            {
                feature = OT_ObiektTrwaleZwiazanyZBudynkamiBuilder.FromStrings(DictData);
            }
            else if(DictData["Type"] == typeof(OT_Rzedna).Name)
            {
                feature = OT_RzednaBuilder.FromStrings(DictData);
            }
            else if(DictData["Type"] == typeof(OT_BlokBudynku).Name)
            {
                feature = OT_BlokBudynkuBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(OT_Komunikacja).Name)
            {
                feature = OT_KomunikacjaBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(OT_SportIRekreacja).Name)
            {
                // The Type name and the builder name differ here: OT_SportIRekreacja is routed to
                // OT_SportBuilder.
                feature = OT_SportBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(OT_PrezentacjaGraficzna).Name)
            {
                feature = OT_PrezentacjaGraficznaBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(OT_Wody).Name)
            {
                feature = OT_WodyBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(OT_Skarpa).Name)
            {
                feature = OT_SkarpaBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(OT_Ogrodzenia).Name)
            {
                feature = OT_OgrodzeniaBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_PunktGraniczny).Name)
            {
                feature = EGB_PunktGranicznyBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_DzialkaEwidencyjna).Name)
            {
                feature = EGB_DzialkaEwidencyjnaBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_JednostkaEwidencyjna).Name)
            {
                feature = EGB_JednostkaEwidencyjnaBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_ObrebEwidencyjny).Name)
            {
                feature = EGB_ObrebEwidencyjnyBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_KonturUzytkuGruntowego).Name)
            {
                feature = EGB_KonturUzytkuGruntowegoBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_KonturKlasyfikacyjny).Name)
            {
                feature = EGB_KonturKlasyfikacyjnyBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_Budynek).Name)
            {
                feature = EGB_BudynekBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_BlokBudynku).Name)
            {
                feature = EGB_BlokBudynkuBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_ObiektTrwaleZwiazanyZBudynkiem).Name)
            {
                feature = EGB_ObiektTrwaleZwiazanyZBudynkiemBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_PrezentacjaGraficzna).Name)
            {
                feature = EGB_PrezentacjaGraficznaBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_AdresNieruchomosci).Name)
            {
                feature = EGB_AdresNieruchomosciBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_AdresPodmiotu).Name)
            {
                feature = EGB_AdresPodmiotuBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == "EGB_AdresZameldowania")
            {
                // This branch and the next compare against string literals rather than typeof
                // names. The text to match is therefore fixed regardless of how the model classes
                // are named.
                feature = EGB_AdresZameldowaniaBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == "EGB_AdresStalegoPobytu")
            {
                feature = EGB_AdresStalegoPobytuBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_PodmiotGrupowy).Name)
            {
                feature = EGB_PodmiotGrupowyBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_WspolnotaGruntowa).Name)
            {
                feature = EGB_WspolnotaGruntowaBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_Malzenstwo).Name)
            {
                feature = EGB_MalzenstwoBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_OsobaFizyczna).Name)
            {
                feature = EGB_OsobaFizycznaBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_Instytucja).Name)
            {
                feature = EGB_InstytucjaBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_JednostkaRejestrowaGruntow).Name)
            {
                feature = EGB_JednostkaRejestrowaGruntowBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_UdzialWeWladaniu).Name)
            {
                feature = EGB_UdzialWeWladaniuBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_UdzialWeWlasnosci).Name)
            {
                feature = EGB_UdzialWeWlasnosciBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_Zmiana).Name)
            {
                feature = EGB_ZmianaBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_OperatTechniczny).Name)
            {
                feature = EGB_OperatTechnicznyBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_Dokument).Name)
            {
                feature = EGB_DokumentBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_PomieszczeniePrzynalezneDoLokalu).Name)
            {
                feature = EGB_PomieszczeniePrzynalezneDoLokaluBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_LokalSamodzielny).Name)
            {
                feature = EGB_LokalSamodzielnyBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_JednostkaRejestrowaLokali).Name)
            {
                feature = EGB_JednostkaRejestrowaLokaliBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(EGB_JednostkaRejestrowaBudynkow).Name)
            {
                feature = EGB_JednostkaRejestrowaBudynkowBuilder.FromStrings(DictData);
            }
            else if (PrzewodTypeNames.Contains(DictData["Type"]) || UrzadzeniaTypeNames.Contains(DictData["Type"]) || DictData["Type"] == typeof(BDOT500.DataModel.GESUT.GES_UrzadzeniaTowarzyszaceLiniowe).Name || DictData["Type"] == typeof(BDOT500.DataModel.GESUT.GES_InneUrzadzeniaTowarzyszace).Name)
            {
                // Every pipe type in PrzewodTypeNames, every device type in UrzadzeniaTypeNames
                // and the two extra GESUT names share this one builder. The dictionary it receives
                // still carries the original Type value.
                feature = GES_ObiektGESUTBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(BDOT500.DataModel.GES_PrezentacjaGraficzna).Name)
            {
                // GES_PrezentacjaGraficzna is taken from BDOT500.DataModel rather than the GESUT
                // namespace. Only its short name matters for the comparison.
                feature = GES_PrezentacjaGraficznaBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(GES_Rzedna).Name)
            {
                feature = GES_RzednaBuilder.FromStrings(DictData);
            }
            else if (OsnowaTypeNames.Contains(DictData["Type"]))
            {
                // All four control-point names go to one builder, which dispatches again on Type
                // to create the right subclass.
                feature = OG_OsnowaGeodezyjnaBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(PRG.PRG_JednostkaAdministracyjna).Name)
            {
                feature = PRG_JednostkaAdministracyjnaBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(PRG.PRG_AdresNieruchomosci).Name)
            {
                feature = PRG_AdresNieruchomosciBuilder.FromStrings(DictData);
            }
            else if (DictData["Type"] == typeof(PRG.PRG_UlicaPlac).Name)
            {
                feature = PRG_UlicaPlacBuilder.FromStrings(DictData);
            }

            // The built feature is returned as FeatureBase, so callers reach the concrete type
            // only by casting.
            return feature;
        }

        /// <summary>
        /// Short class names of the GESUT pipe types routed to GES_ObiektGESUTBuilder. The set uses
        /// the default case-sensitive ordinal string comparer, matching the == checks used
        /// elsewhere in Get. readonly only stops the field from being reassigned. Code in the same
        /// assembly can still add names, which would widen what Get routes to that builder.
        /// </summary>
        internal static readonly HashSet<string> PrzewodTypeNames = new HashSet<string>
        {
            typeof(BDOT500.DataModel.GESUT.GES_PrzewodWodociagowy).Name,
            typeof(BDOT500.DataModel.GESUT.GES_PrzewodKanalizacyjny).Name,
            typeof(BDOT500.DataModel.GESUT.GES_PrzewodGazowy).Name,
            typeof(BDOT500.DataModel.GESUT.GES_PrzewodElektroenergetyczny).Name,
            typeof(BDOT500.DataModel.GESUT.GES_PrzewodCieplowniczy).Name,
            typeof(BDOT500.DataModel.GESUT.GES_PrzewodTelekomunikacyjny).Name,
            typeof(BDOT500.DataModel.GESUT.GES_PrzewodSpecjalny).Name,
            typeof(BDOT500.DataModel.GESUT.GES_PrzewodNiezidentyfikowany).Name,
        };

        /// <summary>
        /// Short class names of the GESUT device types. Get checks this set in the same branch as
        /// PrzewodTypeNames, so a name in either set reaches GES_ObiektGESUTBuilder.
        /// </summary>
        internal static readonly HashSet<string> UrzadzeniaTypeNames = new HashSet<string>
        {
            typeof(BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecCieplownicza).Name,
            typeof(BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecElektroenergetyczna).Name,
            typeof(BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecGazowa).Name,
            typeof(BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecKanalizacyjna).Name,
            typeof(BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecTelekomunikacyjna).Name,
            typeof(BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecWodociagowa).Name,
            typeof(BDOT500.DataModel.GESUT.GES_UrzadzeniaTechniczneSieciSpecjalnej).Name,
            typeof(BDOT500.DataModel.GESUT.GES_UrzadzenieNiezidentyfikowane).Name,
        };

        /// <summary>
        /// Short names of the four OG control-point classes. Any name in this set reaches
        /// OG_OsnowaGeodezyjnaBuilder. That builder tests three of them explicitly and builds
        /// OG_OsnowaPozioma for the fourth through its else branch.
        /// </summary>
        static readonly HashSet<string> OsnowaTypeNames = new HashSet<string>
    {
        typeof(OG.OG_OsnowaGrawimetryczna).Name,
        typeof(OG.OG_OsnowaMagnetyczna).Name,
        typeof(OG.OG_OsnowaPozioma).Name,
        typeof(OG.OG_OsnowaWysokosciowa).Name,
    };

        #region Zmiany
        /// <summary>
        /// Builds EGB_Zmiana from a dictionary. ID and startObiekt are read with the indexer and so
        /// are required. Every other key is optional and leaves its member unset when absent.
        /// </summary>
        public static class EGB_ZmianaBuilder
        {
            internal static EGB_Zmiana FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_Zmiana();
                // ID is wrapped in EGB_IdentyfikatorIIP. A missing ID key throws before anything
                // else is read.
                o.idIIP = new EGB_IdentyfikatorIIP(DictData["ID"]);
                // startObiekt, dataAkceptacjiZmiany and dataPrzyjeciaZgloszeniaZmiany go through
                // ToDate, while koniecObiekt below goes through ToDateOrNull.
                o.startObiekt = DictData["startObiekt"].ToDate();
                if (DictData.ContainsKey("koniecObiekt"))
                {
                    o.koniecObiekt = DictData["koniecObiekt"].ToDateOrNull();
                }
                if (DictData.ContainsKey("dataAkceptacjiZmiany"))
                {
                    o.dataAkceptacjiZmiany = DictData["dataAkceptacjiZmiany"].ToDate();
                }
                if (DictData.ContainsKey("dataPrzyjeciaZgloszeniaZmiany"))
                {
                    o.dataPrzyjeciaZgloszeniaZmiany = DictData["dataPrzyjeciaZgloszeniaZmiany"].ToDate();
                }
                if (DictData.ContainsKey("nrZmiany"))
                {
                    o.nrZmiany = DictData["nrZmiany"];
                }
                if (DictData.ContainsKey("opisZmiany"))
                {
                    o.opisZmiany = DictData["opisZmiany"];
                }
                if (DictData.ContainsKey("dokument1"))
                {
                    // dokument1 is parsed as a whole by EGB_DokumentyBuilder. operat1 below is
                    // handled differently and becomes a list of links.
                    o.dokument1 = EGB_DokumentyBuilder.FromString(DictData["dokument1"]);
                }
                if (DictData.ContainsKey("operat1"))
                {
                    var tmp = new List<Link>();
                    // LinkBuilder fills the list through ref, and its return value is ignored
                    // here. Whatever the list holds after the call is stored, even if it is empty.
                    LinkBuilder.FromString(DictData["operat1"], ref tmp);
                    o.operat1 = tmp;
                }
                return o;
            }
        }
        #endregion
        #region Dokumenty
        public static class EGB_DokumentBuilder
        {
            /// <summary>
            /// Builds EGB_Dokument. Only ID is required. Unlike EGB_ZmianaBuilder and
            /// EGB_OperatTechnicznyBuilder, this builder treats startObiekt as optional too, so a
            /// chunk holding just Type and ID lines gives a document with only its identifier set.
            /// </summary>
            public static EGB_Dokument FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_Dokument();
                // A missing ID throws KeyNotFoundException before any optional key is read.
                o.idIIP = new EGB_IdentyfikatorIIP(DictData["ID"]);
                // Wymagane
                if (DictData.ContainsKey("startObiekt"))
                {
                    o.startObiekt = DictData["startObiekt"].ToDate();
                }
                if (DictData.ContainsKey("startWersjaObiekt"))
                {
                    o.startWersjaObiekt = DictData["startWersjaObiekt"].ToDate();
                }
                if (DictData.ContainsKey("koniecObiekt"))
                {
                    o.koniecObiekt = DictData["koniecObiekt"].ToDateOrNull();
                }

                // Wymagane jeżeli wskazuje na niego inna klasa, opcjonalne jeżeli wskazuje na niego klasa EGB_Zmiana.
                if (DictData.ContainsKey("tytul"))
                {
                    o.tytul = DictData["tytul"];
                }
                if (DictData.ContainsKey("dataDokumentu"))
                {
                    o.dataDokumentu = DictData["dataDokumentu"].ToDateOrNull();
                }
                if (DictData.ContainsKey("nazwaTworcyDokumentu"))
                {
                    o.nazwaTworcyDokumentu = DictData["nazwaTworcyDokumentu"];
                }
                if (DictData.ContainsKey("opisDokumentu"))
                {
                    o.opisDokumentu = DictData["opisDokumentu"];
                }
                if (DictData.ContainsKey("rodzajDokumentu"))
                {
                    // rodzajDokumentu is converted from its text by EGB_RodzajDokumentuExtender,
                    // and the raw string is not kept.
                    o.rodzajDokumentu = EGB_RodzajDokumentuExtender.FromString(DictData["rodzajDokumentu"]);
                }
                if (DictData.ContainsKey("sygnaturaDokumentu"))
                {
                    o.sygnaturaDokumentu = DictData["sygnaturaDokumentu"];
                }
                if (DictData.ContainsKey("oznKancelaryjneDokumentu"))
                {
                    o.oznKancelaryjneDokumentu = DictData["oznKancelaryjneDokumentu"];
                }
                if (DictData.ContainsKey("zasobSieciowy"))
                {
                    // zasobSieciowy is stored as an OnlineResource built directly from the raw
                    // value, with no parsing in this class.
                    o.zasobSieciowy = new BDOT500.DataModel.CI.OnlineResource(DictData["zasobSieciowy"]);
                }
                if (DictData.ContainsKey("zalaczniki"))
                {
                    // zalaczniki uses the same EGB_DokumentyBuilder parser as dokument1 in
                    // EGB_ZmianaBuilder.
                    o.zalaczniki = EGB_DokumentyBuilder.FromString(DictData["zalaczniki"]);
                }

                return o;
            }
        }
        #endregion
        #region OperatTechniczny
        public static class EGB_OperatTechnicznyBuilder
        {
            /// <summary>
            /// Builds EGB_OperatTechniczny. ID and startObiekt are required through the indexer,
            /// and the remaining keys are optional.
            /// </summary>
            public static EGB_OperatTechniczny FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_OperatTechniczny();
                o.idIIP = new EGB_IdentyfikatorIIP(DictData["ID"]);
                //Wymagane
                o.startObiekt = DictData["startObiekt"].ToDate();
                if (DictData.ContainsKey("koniecObiekt"))
                {
                    o.koniecObiekt = DictData["koniecObiekt"].ToDateOrNull();
                }

                if (DictData.ContainsKey("dataPrzyjeciaDoPZGIK"))
                {
                    // dataPrzyjeciaDoPZGIK and dataSporzadzenia use ToDate, while koniecObiekt
                    // above uses ToDateOrNull.
                    o.dataPrzyjeciaDoPZGIK = DictData["dataPrzyjeciaDoPZGIK"].ToDate();
                }
                if (DictData.ContainsKey("dataSporzadzenia"))
                {
                    o.dataSporzadzenia = DictData["dataSporzadzenia"].ToDate();
                }
                if (DictData.ContainsKey("identyfikatorOperatuWgPZGIK"))
                {
                    o.identyfikatorOperatuWgPZGIK = DictData["identyfikatorOperatuWgPZGIK"];
                }
                if (DictData.ContainsKey("nazwaTworcy"))
                {
                    o.nazwaTworcy = DictData["nazwaTworcy"];
                }
                if (DictData.ContainsKey("opisOperatu"))
                {
                    o.opisOperatu = DictData["opisOperatu"];
                }
                if (DictData.ContainsKey("zasobSieciowy"))
                {
                    o.zasobSieciowy = new BDOT500.DataModel.CI.OnlineResource(DictData["zasobSieciowy"]);
                }

                return o;
            }

        }
        #endregion
        #region UdzialWeWlasnosci
        public static class EGB_UdzialWeWlasnosciBuilder
        {
            /// <summary>
            /// Builds EGB_UdzialWeWlasnosci. The shared EGB pass runs first, then the
            /// share-specific keys are read, all of them optional. An integer key that fails
            /// int.TryParse, such as "1/2" or an empty value, leaves its member at whatever the
            /// object already held.
            /// </summary>
            public static EGB_UdzialWeWlasnosci FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_UdzialWeWlasnosci();
                // EGB_OgolnyObiektBuilder gets the new object and the same dictionary before any
                // type-specific key is read. A later assignment below would replace anything it
                // set on the same member.
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);

                if (DictData.ContainsKey("rodzajPrawa"))
                {
                    o.rodzajPrawa = EGB_RodzajPrawaExtender.FromString(DictData["rodzajPrawa"]);
                }
                if (DictData.ContainsKey("licznikUlamkaOkreslajacegoWartoscUdzialu"))
                {
                    // int.TryParse without a culture argument uses NumberStyles.Integer and the
                    // current culture. "3" gives 3, " 3 " also parses because surrounding white
                    // space is allowed, and "3.0" fails.
                    if (int.TryParse(DictData["licznikUlamkaOkreslajacegoWartoscUdzialu"], out int val))
                    {
                        o.licznikUlamkaOkreslajacegoWartoscUdzialu = val;
                    }
                }
                if (DictData.ContainsKey("mianownikUlamkaOkreslajacegoWartoscUdzialu"))
                {
                    if (int.TryParse(DictData["mianownikUlamkaOkreslajacegoWartoscUdzialu"], out int val))
                    {
                        o.mianownikUlamkaOkreslajacegoWartoscUdzialu = val;
                    }
                }
                if (DictData.ContainsKey("przedmiotUdzialuWlasnosci"))
                {
                    // Registration units are parsed into a list by EGB_JednostkaRejestrowaBuilder
                    // through ref. The list is stored whether or not the parse found anything.
                    var val = new List<EGB_JednostkaRejestrowa>();
                    EGB_JednostkaRejestrowaBuilder.FromString(DictData["przedmiotUdzialuWlasnosci"], ref val);
                    o.przedmiotUdzialuWlasnosci = val;
                }
                if (DictData.ContainsKey("podmiotUdzialuWlasnosci"))
                {
                    var val = new List<EGB_Podmiot>();
                    // Same ref-list pattern for the subjects, using EGB_PodmiotBuilder.
                    EGB_PodmiotBuilder.FromString(DictData["podmiotUdzialuWlasnosci"], ref val);
                    o.podmiotUdzialuWlasnosci = val;
                }
                if (DictData.ContainsKey("udzialWNieruchomosciWspolnej"))
                {
                    // A placeholder Link is created first because LinkBuilder takes an ILink by
                    // ref. After the call, "as Link" turns any result that is not a Link into
                    // null.
                    ILink val = new Link("", "simple", false);
                    LinkBuilder.FromString(DictData["udzialWNieruchomosciWspolnej"], ref val);
                    o.udzialWNieruchomosciWspolnej = val as Link;
                }
                return o;
            }

        }
        #endregion
        #region UdzialWeWladaniu
        public static class EGB_UdzialWeWladaniuBuilder
        {
            /// <summary>
            /// Same shape as EGB_UdzialWeWlasnosciBuilder, but reads rodzajWladania and the
            /// Wladania key names and has no single-link member.
            /// </summary>
            public static EGB_UdzialWeWladaniu FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_UdzialWeWladaniu();
                // The shared EGB pass runs before the type-specific keys, as in the
                // ownership-share builder.
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);

                if (DictData.ContainsKey("rodzajWladania"))
                {
                    o.rodzajWladania = EGB_RodzajWladaniaExtender.FromString(DictData["rodzajWladania"]);
                }
                if (DictData.ContainsKey("licznikUlamkaOkreslajacegoWartoscUdzialu"))
                {
                    if (int.TryParse(DictData["licznikUlamkaOkreslajacegoWartoscUdzialu"], out int val))
                    {
                        o.licznikUlamkaOkreslajacegoWartoscUdzialu = val;
                    }
                }
                if (DictData.ContainsKey("mianownikUlamkaOkreslajacegoWartoscUdzialu"))
                {
                    if (int.TryParse(DictData["mianownikUlamkaOkreslajacegoWartoscUdzialu"], out int val))
                    {
                        o.mianownikUlamkaOkreslajacegoWartoscUdzialu = val;
                    }
                }
                if (DictData.ContainsKey("przedmiotUdzialuWladania"))
                {
                    var val = new List<EGB_JednostkaRejestrowa>();
                    EGB_JednostkaRejestrowaBuilder.FromString(DictData["przedmiotUdzialuWladania"], ref val);
                    o.przedmiotUdzialuWladania = val;
                }
                if (DictData.ContainsKey("podmiotUdzialuWeWladaniu"))
                {
                    var val = new List<EGB_Podmiot>();
                    EGB_PodmiotBuilder.FromString(DictData["podmiotUdzialuWeWladaniu"], ref val);
                    o.podmiotUdzialuWeWladaniu = val;
                }
                return o;
            }
        }
        #endregion
        #region JednostkaRejestrowaLokali
        public static class EGB_JednostkaRejestrowaLokaliBuilder
        {
            /// <summary>
            /// Builds EGB_JednostkaRejestrowaLokali. After the shared EGB pass, every key is
            /// optional.
            /// </summary>
            public static EGB_JednostkaRejestrowaLokali FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_JednostkaRejestrowaLokali();
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);
                if (DictData.ContainsKey("idJednostkiRejestrowej"))
                {
                    o.idJednostkiRejestrowej = DictData["idJednostkiRejestrowej"];
                }
                if (DictData.ContainsKey("licznikUdzialuWNieruchomWspolnej"))
                {
                    // The two integer share keys are parsed independently. If only one parses, one
                    // member is set while the other keeps its prior value.
                    if (int.TryParse(DictData["licznikUdzialuWNieruchomWspolnej"], out int lup))
                    {
                        o.licznikUdzialuWNieruchomWspolnej = lup;
                    }
                }
                if (DictData.ContainsKey("mianownikUdzialuWNieruchomWspolnej"))
                {
                    if (int.TryParse(DictData["mianownikUdzialuWNieruchomWspolnej"], out int mup))
                    {
                        o.mianownikUdzialuWNieruchomWspolnej = mup;
                    }
                }
                if (DictData.ContainsKey("grupaRejestrowa"))
                {
                    // grupaRejestrowa goes through EGB_GrupaRejExtender, the same converter the
                    // JRB and JRG builders below use.
                    o.grupaRejestrowa = EGB_GrupaRejExtender.FromString(DictData["grupaRejestrowa"]);
                }
                if (DictData.ContainsKey("JRGZwiazanaZJRL"))
                {
                    // Each single-link member gets its own placeholder Link, so the three links
                    // never share one object.
                    ILink val = new Link("", "simple", false);
                    LinkBuilder.FromString(DictData["JRGZwiazanaZJRL"], ref val);
                    o.JRGZwiazanaZJRL = val as Link;
                }
                if (DictData.ContainsKey("nieruchomoscWspolnaDlaLokalu"))
                {
                    ILink val = new Link("", "simple", false);
                    LinkBuilder.FromString(DictData["nieruchomoscWspolnaDlaLokalu"], ref val);
                    o.nieruchomoscWspolnaDlaLokalu = val as Link;
                }
                if (DictData.ContainsKey("lokalizacjaJRL"))
                {
                    ILink val = new Link("", "simple", false);
                    LinkBuilder.FromString(DictData["lokalizacjaJRL"], ref val);
                    o.lokalizacjaJRL = val as Link;
                }
                return o;
            }
        }
        #endregion
        #region JednostkaRejestrowaBudynkow
        public static class EGB_JednostkaRejestrowaBudynkowBuilder
        {
            /// <summary>
            /// Same pattern as the JRL builder with fewer members: the id, the group, a JRG link
            /// and a location link, all optional.
            /// </summary>
            public static EGB_JednostkaRejestrowaBudynkow FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_JednostkaRejestrowaBudynkow();
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);
                if (DictData.ContainsKey("idJednostkiRejestrowej"))
                {
                    o.idJednostkiRejestrowej = DictData["idJednostkiRejestrowej"];
                }
                if (DictData.ContainsKey("grupaRejestrowa"))
                {
                    o.grupaRejestrowa = EGB_GrupaRejExtender.FromString(DictData["grupaRejestrowa"]);
                }
                if (DictData.ContainsKey("JRGZwiazanaZJRB"))
                {
                    ILink val = new Link("", "simple", false);
                    LinkBuilder.FromString(DictData["JRGZwiazanaZJRB"], ref val);
                    o.JRGZwiazanaZJRB = val as Link;
                }

                if (DictData.ContainsKey("lokalizacjaJRB"))
                {
                    ILink val = new Link("", "simple", false);
                    LinkBuilder.FromString(DictData["lokalizacjaJRB"], ref val);
                    o.lokalizacjaJRB = val as Link;
                }
                return o;
            }
        }
        #endregion
        #region LokalSamodzielny
        public static class EGB_LokalSamodzielnyBuilder
        {
            /// <summary>
            /// Builds EGB_LokalSamodzielny. Every key is optional after the shared EGB pass.
            /// </summary>
            public static EGB_LokalSamodzielny FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_LokalSamodzielny();
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);
                if (DictData.ContainsKey("idLokalu"))
                {
                    o.idLokalu = DictData["idLokalu"];
                }
                if (DictData.ContainsKey("rodzajLokalu"))
                {
                    o.rodzajLokalu = EGB_RodzajLokaluExtender.FromString(DictData["rodzajLokalu"]);
                }
                if (DictData.ContainsKey("dokumentWlasnosci") && DictData["dokumentWlasnosci"].Length > 0)
                {
                    // A '!' separated list: "A!B" gives ["A", "B"]. The Length > 0 guard matters
                    // because "".Split('!') would give one empty entry. "A!!B" still yields an
                    // empty middle entry, since Split is called without options.
                    o.dokumentWlasnosci = DictData["dokumentWlasnosci"].Split('!').ToList();
                }

                if (DictData.ContainsKey("numerKW") && DictData["numerKW"].Length > 0)
                {
                    // Same '!' splitting as dokumentWlasnosci. An empty value leaves numerKW unset
                    // instead of producing a one-element list that holds "".
                    o.numerKW = DictData["numerKW"].Split('!').ToList();
                }

                if (DictData.ContainsKey("powUzytkowaLokalu"))
                {
                    // Area values go through AreaBuilder.FromString, which receives the raw text.
                    o.powUzytkowaLokalu = AreaBuilder.FromString(DictData["powUzytkowaLokalu"]);
                }
                if (DictData.ContainsKey("liczbaPomieszczenPrzynaleznych"))
                {
                    // A value that fails to parse leaves liczbaPomieszczenPrzynaleznych as it was
                    // after construction and the shared pass.
                    if (int.TryParse(DictData["liczbaPomieszczenPrzynaleznych"], out var lpp))
                    {
                        o.liczbaPomieszczenPrzynaleznych = lpp;
                    }
                }
                if (DictData.ContainsKey("powPomieszczenPrzynaleznychDoLokalu"))
                {
                    o.powPomieszczenPrzynaleznychDoLokalu = AreaBuilder.FromString(DictData["powPomieszczenPrzynaleznychDoLokalu"]);
                }
                if (DictData.ContainsKey("nrKondygnacji"))
                {
                    if (int.TryParse(DictData["nrKondygnacji"], out var nk))
                    {
                        o.nrKondygnacji = nk;
                    }
                }
                if (DictData.ContainsKey("dodatkoweInformacje"))
                {
                    o.dodatkoweInformacje = DictData["dodatkoweInformacje"];
                }
                if (DictData.ContainsKey("budynekZWyodrebnionymLokalem"))
                {
                    ILink val = new Link("", "simple", false);
                    LinkBuilder.FromString(DictData["budynekZWyodrebnionymLokalem"], ref val);
                    o.budynekZWyodrebnionymLokalem = val as Link;
                }
                if (DictData.ContainsKey("pomPrzynalezne"))
                {
                    // pomPrzynalezne is a list of links, while the other link members of this
                    // class each hold one link.
                    var val = new List<Link>();
                    LinkBuilder.FromString(DictData["pomPrzynalezne"], ref val);
                    o.pomPrzynalezne = val;
                }
                if (DictData.ContainsKey("JRdlaLokalu"))
                {
                    ILink val = new Link("", "simple", false);
                    LinkBuilder.FromString(DictData["JRdlaLokalu"], ref val);
                    o.JRdlaLokalu = val as Link;
                }
                if (DictData.ContainsKey("adresLokalu"))
                {
                    ILink val = new Link("", "simple", false);
                    LinkBuilder.FromString(DictData["adresLokalu"], ref val);
                    o.adresLokalu = val as Link;
                }

                return o;
            }
        }
        #endregion
        #region PomieszczeniePrzynalezneDoLokalu
        public static class EGB_PomieszczeniePrzynalezneDoLokaluBuilder
        {
            /// <summary>
            /// Builds EGB_PomieszczeniePrzynalezneDoLokalu: the shared EGB pass plus three optional
            /// keys.
            /// </summary>
            public static EGB_PomieszczeniePrzynalezneDoLokalu FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_PomieszczeniePrzynalezneDoLokalu();
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);

                if (DictData.ContainsKey("rodzajPomieszczeniaPrzynaleznego"))
                {
                    // The room kind is converted by EGB_RodzajPomieszczeniaExtender, and the area
                    // by AreaBuilder as in the unit builder.
                    o.rodzajPomieszczeniaPrzynaleznego = EGB_RodzajPomieszczeniaExtender.FromString(DictData["rodzajPomieszczeniaPrzynaleznego"]);
                }
                if (DictData.ContainsKey("powierzchniaPomieszczeniaPrzynaleznego"))
                {
                    o.powierzchniaPomieszczeniaPrzynaleznego = AreaBuilder.FromString(DictData["powierzchniaPomieszczeniaPrzynaleznego"]);
                }
                if (DictData.ContainsKey("dodatkoweInformacje"))
                {
                    o.dodatkoweInformacje = DictData["dodatkoweInformacje"];
                }

                return o;
            }
        }
        #endregion

        #region JednostkaRejestrowaGruntów
        public static class EGB_JednostkaRejestrowaGruntowBuilder
        {
            /// <summary>
            /// Builds EGB_JednostkaRejestrowaGruntow. Beyond the shared EGB pass, only the id, the
            /// group and the location link are read, all optional.
            /// </summary>
            public static EGB_JednostkaRejestrowaGruntow FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_JednostkaRejestrowaGruntow();
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);

                if (DictData.ContainsKey("idJednostkiRejestrowej"))
                {
                    o.idJednostkiRejestrowej = DictData["idJednostkiRejestrowej"];
                }
                if (DictData.ContainsKey("grupaRejestrowa"))
                {
                    o.grupaRejestrowa = EGB_GrupaRejExtender.FromString(DictData["grupaRejestrowa"]);
                }
                if (DictData.ContainsKey("lokalizacjaJRG"))
                {
                    ILink val = new Link("", "simple", false);
                    LinkBuilder.FromString(DictData["lokalizacjaJRG"], ref val);
                    o.lokalizacjaJRG = val as Link;
                }
                return o;
            }
        }
        #endregion

        #region Instytucja
        public static class EGB_InstytucjaBuilder
        {
            /// <summary>
            /// Builds EGB_Instytucja. Every key is optional after the shared EGB pass.
            /// </summary>
            public static EGB_Instytucja FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_Instytucja();
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);

                if (DictData.ContainsKey("nazwaPelna"))
                {
                    o.nazwaPelna = DictData["nazwaPelna"];
                }
                if (DictData.ContainsKey("nazwaSkrocona"))
                {
                    o.nazwaSkrocona = DictData["nazwaSkrocona"];
                }
                if (DictData.ContainsKey("regon"))
                {
                    o.regon = DictData["regon"];
                }
                if (DictData.ContainsKey("status"))
                {
                    // status is converted by EGB_StatusPodmiotuEwidExtender, the same converter
                    // the person, marriage, group and community builders use.
                    o.status = EGB_StatusPodmiotuEwidExtender.FromString(DictData["status"]);
                }
                if (DictData.ContainsKey("czlonekZarzaduWspolnoty"))
                {
                    var val = new List<Link>();
                    LinkBuilder.FromString(DictData["czlonekZarzaduWspolnoty"], ref val);
                    o.czlonekZarzaduWspolnoty = val;
                }
                // The address link may come under either of two keys. When both exist,
                // adresSiedziby wins: with adresSiedziby:L1 and adresInstytucji:L2, only L1 is
                // parsed. Either way the result is stored in o.adresSiedziby. With neither key
                // present, the member is left unset.
                string adresInstytucji = null;
                if (DictData.ContainsKey("adresSiedziby"))
                {
                    adresInstytucji = "adresSiedziby";
                }
                else if (DictData.ContainsKey("adresInstytucji"))
                {
                    adresInstytucji = "adresInstytucji";
                }
                if (adresInstytucji != null)
                {
                    ILink val = new Link("", "simple", false);
                    LinkBuilder.FromString(DictData[adresInstytucji], ref val);
                    o.adresSiedziby = val as Link;
                }
                return o;
            }
        }
        #endregion

        #region OsobaFizyczna
        public static class EGB_OsobaFizycznaBuilder
        {
            /// <summary>
            /// Builds EGB_OsobaFizyczna. Every key is optional, and the plain text fields are
            /// copied verbatim without trimming or validation.
            /// </summary>
            public static EGB_OsobaFizyczna FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_OsobaFizyczna();
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);

                if (DictData.ContainsKey("pierwszeImie"))
                {
                    o.pierwszeImie = DictData["pierwszeImie"];
                }
                if (DictData.ContainsKey("pierwszyCzlonNazwiska"))
                {
                    o.pierwszyCzlonNazwiska = DictData["pierwszyCzlonNazwiska"];
                }
                if (DictData.ContainsKey("drugiCzlonNazwiska"))
                {
                    o.drugiCzlonNazwiska = DictData["drugiCzlonNazwiska"];
                }
                if (DictData.ContainsKey("drugieImie"))
                {
                    o.drugieImie = DictData["drugieImie"];
                }
                if (DictData.ContainsKey("imieOjca"))
                {
                    o.imieOjca = DictData["imieOjca"];
                }
                if (DictData.ContainsKey("imieMatki"))
                {
                    o.imieMatki = DictData["imieMatki"];
                }
                if (DictData.ContainsKey("pesel"))
                {
                    o.pesel = DictData["pesel"];
                }
                if (DictData.ContainsKey("plec"))
                {
                    // plec and status are converted by their extender classes, and the text itself
                    // is not stored.
                    o.plec = EGB_PlecExtender.FromString(DictData["plec"]);
                }
                if (DictData.ContainsKey("status"))
                {
                    o.status = EGB_StatusPodmiotuEwidExtender.FromString(DictData["status"]);
                }
                if (DictData.ContainsKey("informacjaOSmierci"))
                {
                    o.informacjaOSmierci = DictData["informacjaOSmierci"];
                }
                if (DictData.ContainsKey("adresOsobyFizycznej"))
                {
                    // The residence and correspondence addresses are separate single links, each
                    // built from its own placeholder.
                    ILink val = new Link("", "simple", false);
                    LinkBuilder.FromString(DictData["adresOsobyFizycznej"], ref val);
                    o.adresOsobyFizycznej = val as Link;
                }
                if (DictData.ContainsKey("adresKorespondencyjnyOF"))
                {
                    ILink val = new Link("", "simple", false);
                    LinkBuilder.FromString(DictData["adresKorespondencyjnyOF"], ref val);
                    o.adresKorespondencyjnyOF = val as Link;
                }
                return o;
            }
        }
        #endregion

        #region Malzenstwo
        public static class EGB_MalzenstwoBuilder
        {
            /// <summary>
            /// Builds EGB_Malzenstwo. Beyond the shared EGB pass, only two person links and the
            /// status are read.
            /// </summary>
            public static EGB_Malzenstwo FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_Malzenstwo();
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);

                if (DictData.ContainsKey("osobaFizyczna2"))
                {
                    ILink val = new Link("", "simple", false);
                    LinkBuilder.FromString(DictData["osobaFizyczna2"], ref val);
                    o.osobaFizyczna2 = val as Link;
                }
                if (DictData.ContainsKey("osobaFizyczna3"))
                {
                    ILink val = new Link("", "simple", false);
                    LinkBuilder.FromString(DictData["osobaFizyczna3"], ref val);
                    o.osobaFizyczna3 = val as Link;
                }
                if (DictData.ContainsKey("status"))
                {
                    o.status = EGB_StatusPodmiotuEwidExtender.FromString(DictData["status"]);
                }
                return o;
            }
        }
        #endregion

        #region AdresZameldowania
        public static class EGB_AdresZameldowaniaBuilder
        {
            /// <summary>
            /// Builds EGB_AdresZameldowania from six optional address keys, then runs the shared
            /// EGB pass. The shared pass runs last here but first in EGB_AdresPodmiotuBuilder. If
            /// EGB_OgolnyObiektBuilder writes any of the same members, the later write is the one
            /// that stays.
            /// </summary>
            public static EGB_AdresZameldowania FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_AdresZameldowania();
                if (DictData.ContainsKey("kraj"))
                {
                    o.kraj = DictData["kraj"];
                }
                if (DictData.ContainsKey("miejscowosc"))
                {
                    o.miejscowosc = DictData["miejscowosc"];
                }
                if (DictData.ContainsKey("kodPocztowy"))
                {
                    o.kodPocztowy = DictData["kodPocztowy"];
                }
                if (DictData.ContainsKey("ulica"))
                {
                    o.ulica = DictData["ulica"];
                }
                if (DictData.ContainsKey("numerPorzadkowy"))
                {
                    o.numerPorzadkowy = DictData["numerPorzadkowy"];
                }
                if (DictData.ContainsKey("numerLokalu"))
                {
                    o.numerLokalu = DictData["numerLokalu"];
                }
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);
                return o;
            }
        }
        #endregion

        #region AdresStalegoPobytu
        public static class EGB_AdresStalegoPobytuBuilder
        {
            /// <summary>
            /// Same keys as EGB_AdresZameldowaniaBuilder plus eDoreczenie, with the shared EGB pass
            /// again running last.
            /// </summary>
            public static EGB_AdresStalegoPobytu FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_AdresStalegoPobytu();
                if (DictData.ContainsKey("kraj"))
                {
                    o.kraj = DictData["kraj"];
                }
                if (DictData.ContainsKey("miejscowosc"))
                {
                    o.miejscowosc = DictData["miejscowosc"];
                }
                if (DictData.ContainsKey("kodPocztowy"))
                {
                    o.kodPocztowy = DictData["kodPocztowy"];
                }
                if (DictData.ContainsKey("ulica"))
                {
                    o.ulica = DictData["ulica"];
                }
                if (DictData.ContainsKey("numerPorzadkowy"))
                {
                    o.numerPorzadkowy = DictData["numerPorzadkowy"];
                }
                if (DictData.ContainsKey("numerLokalu"))
                {
                    o.numerLokalu = DictData["numerLokalu"];
                }
                if (DictData.ContainsKey("eDoreczenie"))
                {
                    o.eDoreczenie = DictData["eDoreczenie"];
                }
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);
                return o;
            }
        }
        #endregion

        #region AdresPodmiotu
        public static class EGB_AdresPodmiotuBuilder
        {
            /// <summary>
            /// Used for EGB_AdresPodmiotu. It reads the address fields of that type.
            /// </summary>
            public static EGB_AdresPodmiotu FromStrings(Dictionary<string, string> DictData)
            {
                // The shared EGB pass runs before the address keys here, the reverse of the two
                // address builders above.
                var o = new EGB_AdresPodmiotu();
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);
                if (DictData.ContainsKey("kraj"))
                {
                    o.kraj = DictData["kraj"];
                }
                if (DictData.ContainsKey("miejscowosc"))
                {
                    o.miejscowosc = DictData["miejscowosc"];
                }
                if (DictData.ContainsKey("kodPocztowy"))
                {
                    o.kodPocztowy = DictData["kodPocztowy"];
                }
                if (DictData.ContainsKey("ulica"))
                {
                    o.ulica = DictData["ulica"];
                }
                if (DictData.ContainsKey("numerPorzadkowy"))
                {
                    o.numerPorzadkowy = DictData["numerPorzadkowy"];
                }
                if (DictData.ContainsKey("numerLokalu"))
                {
                    o.numerLokalu = DictData["numerLokalu"];
                }
                return o;
            }
        }
        #endregion

        #region PodmiotGrupowy
        public static class EGB_PodmiotGrupowyBuilder
        {
            /// <summary>
            /// Builds EGB_PodmiotGrupowy. It reads three link-list members and one address link,
            /// all optional.
            /// </summary>
            public static EGB_PodmiotGrupowy FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_PodmiotGrupowy();
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);

                if (DictData.ContainsKey("nazwaPelna"))
                {
                    o.nazwaPelna = DictData["nazwaPelna"];
                }
                if (DictData.ContainsKey("nazwaSkrocona"))
                {
                    o.nazwaSkrocona = DictData["nazwaSkrocona"];
                }
                if (DictData.ContainsKey("regon"))
                {
                    o.regon = DictData["regon"];
                }
                if (DictData.ContainsKey("status"))
                {
                    o.status = EGB_StatusPodmiotuEwidExtender.FromString(DictData["status"]);
                }
                if (DictData.ContainsKey("instytucja"))
                {
                    // Each of the three link lists gets a fresh List, filled by LinkBuilder
                    // through ref and stored regardless of its return value.
                    var val = new List<Link>();
                    LinkBuilder.FromString(DictData["instytucja"], ref val);
                    o.instytucja = val;
                }
                if (DictData.ContainsKey("osobaFizyczna4"))
                {
                    var val = new List<Link>();
                    LinkBuilder.FromString(DictData["osobaFizyczna4"], ref val);
                    o.osobaFizyczna4 = val;
                }
                if (DictData.ContainsKey("malzenstwo3"))
                {
                    var val = new List<Link>();
                    LinkBuilder.FromString(DictData["malzenstwo3"], ref val);
                    o.malzenstwo3 = val;
                }
                // Same two-key fallback as in EGB_InstytucjaBuilder. adresSiedziby takes
                // precedence over adresPodmiotuGrupowego, and both end up in o.adresSiedziby.
                string adresPodmiotuGrupowego = null;
                if (DictData.ContainsKey("adresSiedziby"))
                {
                    adresPodmiotuGrupowego = "adresSiedziby";
                }
                else if (DictData.ContainsKey("adresPodmiotuGrupowego"))
                {
                    adresPodmiotuGrupowego = "adresPodmiotuGrupowego";
                }
                if (adresPodmiotuGrupowego != null)
                {
                    ILink val = new Link("", "simple", false);
                    LinkBuilder.FromString(DictData[adresPodmiotuGrupowego], ref val);
                    o.adresSiedziby = val as Link;
                }
                return o;
            }
        }
        #endregion

        #region WspólnotaGruntowa
        public static class EGB_WspolnotaGruntowaBuilder
        {
            /// <summary>
            /// Builds EGB_WspolnotaGruntowa. It reads one single link and three link lists, all
            /// optional.
            /// </summary>
            public static EGB_WspolnotaGruntowa FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_WspolnotaGruntowa();
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);

                if (DictData.ContainsKey("nazwa"))
                {
                    o.nazwa = DictData["nazwa"];
                }
                if (DictData.ContainsKey("status"))
                {
                    o.status = EGB_StatusPodmiotuEwidExtender.FromString(DictData["status"]);
                }
                if (DictData.ContainsKey("spolkaZarzadzajaca"))
                {
                    ILink val = new Link("", "simple", false);
                    LinkBuilder.FromString(DictData["spolkaZarzadzajaca"], ref val);
                    o.spolkaZarzadzajaca = val as Link;
                }
                if (DictData.ContainsKey("podmiotUprawniony"))
                {
                    var val = new List<Link>();
                    LinkBuilder.FromString(DictData["podmiotUprawniony"], ref val);
                    o.podmiotUprawniony = val;
                }
                if (DictData.ContainsKey("malzenstwoUprawnione"))
                {
                    var val = new List<Link>();
                    LinkBuilder.FromString(DictData["malzenstwoUprawnione"], ref val);
                    o.malzenstwoUprawnione = val;
                }
                if (DictData.ContainsKey("osobaFizycznaUprawniona"))
                {
                    var val = new List<Link>();
                    LinkBuilder.FromString(DictData["osobaFizycznaUprawniona"], ref val);
                    o.osobaFizycznaUprawniona = val;
                }
                return o;
            }
        }
        #endregion

        #region AdresNieruchomosci
        public static class EGB_AdresNieruchomosciBuilder
        {
            public static EGB_AdresNieruchomosci FromStrings(Dictionary<string, string> DictData)
            {
                // Geometry is resolved before the object exists because EGB_AdresNieruchomosci
                // takes it in its constructor. A missing Geometria key and a null deserialization
                // result both give a null geometry instead of an exception.
                GeometryBase geometry = null;
                if (DictData.ContainsKey("Geometria"))
                {
                    var g = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"]);
                    if (g != null)
                    {
                        geometry = g.Geometry;
                    }
                }

                // The address keys here are camelCase, such as nazwaMiejscowosci.
                // PRG_AdresNieruchomosciBuilder reads the same kinds of members under PascalCase
                // keys.
                var o = new EGB_AdresNieruchomosci(geometry);
                if (DictData.ContainsKey("nazwaMiejscowosci"))
                {
                    o.nazwaMiejscowosci = DictData["nazwaMiejscowosci"];
                }
                if (DictData.ContainsKey("idMiejscowosci"))
                {
                    o.idMiejscowosci = DictData["idMiejscowosci"];
                }
                if (DictData.ContainsKey("nazwaUlicy"))
                {
                    o.nazwaUlicy = DictData["nazwaUlicy"];
                }
                if (DictData.ContainsKey("idNazwyUlicy"))
                {
                    o.idNazwyUlicy = DictData["idNazwyUlicy"];
                }
                if (DictData.ContainsKey("numerPorzadkowy"))
                {
                    o.numerPorzadkowy = DictData["numerPorzadkowy"];
                }
                if (DictData.ContainsKey("numerLokalu"))
                {
                    o.numerLokalu = DictData["numerLokalu"];
                }
                // The shared EGB pass is applied after the address keys.
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);
                return o;
            }
        }
        #endregion

        #region PRG
        #region JednostkaAdministracyjna
        public static class PRG_JednostkaAdministracyjnaBuilder
        {
            /// <summary>
            /// Builds PRG_JednostkaAdministracyjna. The PRG builders read PascalCase keys such as
            /// IdIIP and StartObiekt, unlike the ID and startObiekt read by the EGB builders. Every
            /// key is optional, so a chunk with only a Type line yields an object with nothing set.
            /// </summary>
            public static PRG.PRG_JednostkaAdministracyjna FromStrings(Dictionary<string, string> DictData)
            {
                var o = new PRG.PRG_JednostkaAdministracyjna();
                if (DictData.ContainsKey("IdIIP"))
                {
                    // When IdIIP is missing, idIIP stays unset instead of the builder throwing, as
                    // it does for ID in the EGB builders.
                    o.idIIP = new PRG.PRG_IdentyfikatorIIP(DictData["IdIIP"]);
                }
                if (DictData.ContainsKey("StartObiekt"))
                {
                    // All four PRG dates use ToDate, including KoniecObiekt, where the EGB
                    // builders use ToDateOrNull.
                    o.startObiekt = DictData["StartObiekt"].ToDate();
                }
                if (DictData.ContainsKey("StartWersjaObiekt"))
                {
                    o.startWersjaObiekt = DictData["StartWersjaObiekt"].ToDate();
                }
                if (DictData.ContainsKey("KoniecWersjaObiekt"))
                {
                    o.koniecWersjaObiekt = DictData["KoniecWersjaObiekt"].ToDate();
                }
                if (DictData.ContainsKey("KoniecObiekt"))
                {
                    o.koniecObiekt = DictData["KoniecObiekt"].ToDate();
                }
                if (DictData.ContainsKey("DodatkoweInformacje"))
                {
                    o.dodatkoweInformacje = DictData["DodatkoweInformacje"];
                }
                if (DictData.ContainsKey("Geometria"))
                {
                    var geometry = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"]);
                    // Only a MultiSurface is kept. Any other geometry kind becomes null through
                    // the as cast.
                    o.geometria = geometry.Geometry as BDOT500.DataModel.Geometry.MultiSurface;
                }
                if (DictData.ContainsKey("TypJednostki"))
                {
                    var str = DictData["TypJednostki"];
                    // Enum.TryParse with ignoreCase true accepts any casing of a member name. It
                    // also accepts a numeric string such as "2", giving that underlying value even
                    // when no member has it. A failed parse leaves typJednostki unchanged.
                    if (System.Enum.TryParse<PRG.PRG_TypJednostki>(str, true, out var t))
                    {
                        o.typJednostki = t;
                    }
                }
                if (DictData.ContainsKey("KodJednostki"))
                {
                    o.kodJednostki = DictData["KodJednostki"];
                }
                if (DictData.ContainsKey("NazwaJednostki"))
                {
                    o.nazwaJednostki = DictData["NazwaJednostki"];
                }
                if (DictData.ContainsKey("Powierzchnia"))
                {
                    var str = DictData["Powierzchnia"];
                    // Parsed with the invariant culture and NumberStyles.Any. "1234.5" gives
                    // 1234.5 and "1 234" fails. "1234,5" gives 12345, because the comma is read as
                    // a thousands separator. A failed parse leaves powierzchnia unchanged.
                    if (double.TryParse(str, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double val))
                    {
                        o.powierzchnia = val;
                    }
                }
                if (DictData.ContainsKey("Regon"))
                {
                    o.regon = DictData["Regon"];
                }
                return o;
            }
        }
        #endregion
        #region AdresNieruchomosci
        public static class PRG_AdresNieruchomosciBuilder
        {
            /// <summary>
            /// Uses the same PascalCase keys and optional reading as the
            /// PRG_JednostkaAdministracyjna builder. The geometry is kept only when it is a Point.
            /// </summary>
            public static PRG.PRG_AdresNieruchomosci FromStrings(Dictionary<string, string> DictData)
            {
                var o = new PRG.PRG_AdresNieruchomosci();
                if (DictData.ContainsKey("IdIIP"))
                {
                    o.idIIP = new PRG.PRG_IdentyfikatorIIP(DictData["IdIIP"]);
                }
                if (DictData.ContainsKey("StartObiekt"))
                {
                    o.startObiekt = DictData["StartObiekt"].ToDate();
                }
                if (DictData.ContainsKey("StartWersjaObiekt"))
                {
                    o.startWersjaObiekt = DictData["StartWersjaObiekt"].ToDate();
                }
                if (DictData.ContainsKey("KoniecWersjaObiekt"))
                {
                    o.koniecWersjaObiekt = DictData["KoniecWersjaObiekt"].ToDate();
                }
                if (DictData.ContainsKey("KoniecObiekt"))
                {
                    o.koniecObiekt = DictData["KoniecObiekt"].ToDate();
                }
                if (DictData.ContainsKey("DodatkoweInformacje"))
                {
                    o.dodatkoweInformacje = DictData["DodatkoweInformacje"];
                }
                if (DictData.ContainsKey("Geometria"))
                {
                    var geometry = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"]);
                    // Any geometry other than a Point becomes null through the as cast.
                    o.geometria = geometry.Geometry as BDOT500.DataModel.Geometry.Point;
                }
                if (DictData.ContainsKey("NazwaMiejscowosci"))
                {
                    o.nazwaMiejscowosci = DictData["NazwaMiejscowosci"];
                }
                if (DictData.ContainsKey("IdMiejscowosci"))
                {
                    o.idMiejscowosci = DictData["IdMiejscowosci"];
                }
                if (DictData.ContainsKey("NazwaUlicy"))
                {
                    o.nazwaUlicy = DictData["NazwaUlicy"];
                }
                if (DictData.ContainsKey("IdNazwyUlicy"))
                {
                    o.idNazwyUlicy = DictData["IdNazwyUlicy"];
                }
                if (DictData.ContainsKey("NumerPorzadkowy"))
                {
                    o.numerPorzadkowy = DictData["NumerPorzadkowy"];
                }
                if (DictData.ContainsKey("KodPocztowy"))
                {
                    o.kodPocztowy = DictData["KodPocztowy"];
                }
                if (DictData.ContainsKey("Teryt"))
                {
                    o.teryt = DictData["Teryt"];
                }
                return o;
            }
        }
        #endregion
        #region UlicaPlac
        public static class PRG_UlicaPlacBuilder
        {
            /// <summary>
            /// Builds PRG_UlicaPlac. No dates are read, and TypObiektu is parsed case-insensitively
            /// like TypJednostki. The geometry is kept only when it is a LineString.
            /// </summary>
            public static PRG.PRG_UlicaPlac FromStrings(Dictionary<string, string> DictData)
            {
                var o = new PRG.PRG_UlicaPlac();
                if (DictData.ContainsKey("IdIIP"))
                {
                    o.idIIP = new PRG.PRG_IdentyfikatorIIP(DictData["IdIIP"]);
                }
                if (DictData.ContainsKey("DodatkoweInformacje"))
                {
                    o.dodatkoweInformacje = DictData["DodatkoweInformacje"];
                }
                if (DictData.ContainsKey("TypObiektu"))
                {
                    var str = DictData["TypObiektu"];
                    if (Enum.TryParse<PRG.PRG_TypUlicyPlacu>(str, true, out var t))
                    {
                        o.typObiektu = t;
                    }
                }
                if (DictData.ContainsKey("NazwaMiejscowosci"))
                {
                    o.nazwaMiejscowosci = DictData["NazwaMiejscowosci"];
                }
                if (DictData.ContainsKey("IdMiejscowosci"))
                {
                    o.idMiejscowosci = DictData["IdMiejscowosci"];
                }
                if (DictData.ContainsKey("NazwaUlicy"))
                {
                    o.nazwaUlicy = DictData["NazwaUlicy"];
                }
                if (DictData.ContainsKey("IdNazwyUlicy"))
                {
                    o.idNazwyUlicy = DictData["IdNazwyUlicy"];
                }
                if (DictData.ContainsKey("Teryt"))
                {
                    o.teryt = DictData["Teryt"];
                }
                if (DictData.ContainsKey("Geometria"))
                {
                    var geometry = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"]);
                    o.geometria = geometry.Geometry as BDOT500.DataModel.Geometry.LineString;
                }
                return o;
            }
        }
        #endregion




        #endregion

        #region OG
        /// <summary>
        /// Tworzenie osnowy geodezyjnej
        /// </summary>
        public static class OG_OsnowaGeodezyjnaBuilder
        {
            /// <summary>
            /// Creates the matching OG subclass through the per-type builders, then fills the
            /// members all of them share on the returned base object. Any Type other than
            /// OG_OsnowaGrawimetryczna, OG_OsnowaMagnetyczna and OG_OsnowaWysokosciowa falls into
            /// the OG_OsnowaPozioma branch. Since Get sends only the four OsnowaTypeNames here,
            /// that branch serves OG_OsnowaPozioma.
            /// </summary>
            public static OG.OG_OsnowaGeodezyjna FromStrings(Dictionary<string, string> DictData)
            {
                // Tworzymy odpowiedni typ na podstawie wartości "Type"
                OG.OG_OsnowaGeodezyjna o;
                if (DictData["Type"] == typeof(OG.OG_OsnowaGrawimetryczna).Name)
                {
                    o = OG_OsnowaGrawimetrycznaBuilder.FromStrings(DictData);
                }
                else if (DictData["Type"] == typeof(OG.OG_OsnowaMagnetyczna).Name)
                {
                    o = OG_OsnowaMagnetycznaBuilder.FromStrings(DictData);
                }
                else if (DictData["Type"] == typeof(OG.OG_OsnowaWysokosciowa).Name)
                {
                    o = OG_OsnowaWysokosciowaBuilder.FromStrings(DictData);
                }
                else
                {
                    // Default branch, so o is always assigned and this method never returns null.
                    o = OG_OsnowaPoziomaBuilder.FromStrings(DictData);
                }

                // Geometria is optional here. When it is present, only a Point is kept, and any
                // other kind becomes null.
                if (DictData.ContainsKey("Geometria"))
                {
                    var g = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"]);
                    o.Geometry = g.Geometry as DataModel.Geometry.Point;
                }

                if (DictData.ContainsKey("NumerPunktu"))
                {
                    o.NumerPunktu = DictData["NumerPunktu"];
                }

                if (DictData.ContainsKey("KlasaOsnowy"))
                {
                    var str = DictData["KlasaOsnowy"];
                    // Enum members are parsed ignoring case. Unparseable text leaves the member
                    // unchanged. The same rule applies to StanZnaku and TypStabilizacji below.
                    if (Enum.TryParse<OG.KlasaOsnowy>(str, true, out var k))
                    {
                        o.KlasaOsnowy = k;
                    }
                }
                if (DictData.ContainsKey("StanZnaku"))
                {
                    var str = DictData["StanZnaku"];
                    if (Enum.TryParse<OG.StanZnaku>(str, true, out var k))
                    {
                        o.StanZnaku = k;
                    }
                }
                if (DictData.ContainsKey("TypStabilizacji"))
                {
                    var str = DictData["TypStabilizacji"];
                    if (Enum.TryParse<OG.TypStabilizacji>(str, true, out var k))
                    {
                        o.TypStabilizacji = k;
                    }
                }
                if (DictData.ContainsKey("OpisTopograficzny"))
                {
                    o.OpisTopograficzny = DictData["OpisTopograficzny"];
                }
                if (DictData.ContainsKey("BladPolozenia"))
                {
                    var str = DictData["BladPolozenia"];
                    // The decimal fields share one rule: invariant culture with NumberStyles.Any,
                    // so the dot is the decimal separator and "0.015" gives 0.015. A failed parse
                    // leaves the member unchanged.
                    if (decimal.TryParse(str, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal val))
                    {
                        o.BladPolozenia = val;
                    }
                }
                // The dictionary key has an underscore after PL (H_PL_EVRF2007NH), while the
                // member name does not (H_PLEVRF2007NH). The same holds for the three keys below.
                if (DictData.ContainsKey("H_PL_EVRF2007NH"))
                {
                    var str = DictData["H_PL_EVRF2007NH"];
                    if (decimal.TryParse(str, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal val))
                    {
                        o.H_PLEVRF2007NH = val;
                    }
                }
                if (DictData.ContainsKey("MH_PL_EVRF2007NH"))
                {
                    var str = DictData["MH_PL_EVRF2007NH"];
                    if (decimal.TryParse(str, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal val))
                    {
                        o.MH_PLEVRF2007NH = val;
                    }
                }
                if (DictData.ContainsKey("H_PL_KRON86NH"))
                {
                    var str = DictData["H_PL_KRON86NH"];
                    if (decimal.TryParse(str, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal val))
                    {
                        o.H_PLKRON86NH = val;
                    }
                }
                if (DictData.ContainsKey("MH_PL_KRON86NH"))
                {
                    var str = DictData["MH_PL_KRON86NH"];
                    if (decimal.TryParse(str, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal val))
                    {
                        o.MH_PLKRON86NH = val;
                    }
                }
                return o;
            }
        }

        /// <summary>
        /// Tworzenie osnowy poziomej
        /// </summary>
        public static class OG_OsnowaPoziomaBuilder
        {
            /// <summary>
            /// Builds OG_OsnowaPozioma. Only Strefa2000 is read here, and the shared members are
            /// left to OG_OsnowaGeodezyjnaBuilder.
            /// </summary>
            public static OG.OG_OsnowaGeodezyjna FromStrings(Dictionary<string, string> DictData)
            {
                var o = new OG.OG_OsnowaPozioma();

                if (DictData.ContainsKey("Strefa2000"))
                {
                    // int.TryParse without a culture argument uses the current culture. A
                    // non-integer such as "6.0" leaves Strefa2000 unchanged.
                    if (int.TryParse(DictData["Strefa2000"], out int val))
                    {
                        o.Strefa2000 = val;
                    }
                }
                return o;
            }
        }

        /// <summary>
        /// Tworzenie osnowy wysokosciowej
        /// </summary>
        public static class OG_OsnowaWysokosciowaBuilder
        {
            /// <summary>
            /// Reads no keys. The returned object carries only what its constructor sets until
            /// OG_OsnowaGeodezyjnaBuilder fills the shared members.
            /// </summary>
            public static OG.OG_OsnowaGeodezyjna FromStrings(Dictionary<string, string> DictData)
            {
                var o = new OG.OG_OsnowaWysokosciowa();
                return o;
            }
        }

        /// <summary>
        /// Tworzenie osnowy grawimetrycznej
        /// </summary>
        public static class OG_OsnowaGrawimetrycznaBuilder
        {
            /// <summary>
            /// Reads three optional decimal keys. TryGetValue looks each key up once, instead of
            /// the ContainsKey-then-indexer pair used elsewhere.
            /// </summary>
            public static OG.OG_OsnowaGeodezyjna FromStrings(Dictionary<string, string> DictData)
            {
                var o = new OG.OG_OsnowaGrawimetryczna();

                // The out variable s is reused by the later lookups. Each TryGetValue overwrites
                // it before it is parsed.
                if (DictData.TryGetValue("PrzyspieszenieSilyCiezkosci", out string s))
                {
                    if (decimal.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal val))
                    {
                        o.PrzyspieszenieSilyCiezkosci = val;
                    }
                }
                if (DictData.TryGetValue("BladPrzyspieszenia", out s))
                {
                    if (decimal.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal val))
                    {
                        o.BladPrzyspieszenia = val;
                    }
                }
                if (DictData.TryGetValue("GradientPrzyspieszenia", out s))
                {
                    if (decimal.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal val))
                    {
                        o.GradientPrzyspieszenia = val;
                    }
                }
                return o;
            }
        }

        /// <summary>
        /// Tworzenie osnowy magnetycznej
        /// </summary>
        public static class OG_OsnowaMagnetycznaBuilder
        {
            /// <summary>
            /// Reads seven optional decimal keys with the same parsing and failure rule as
            /// OG_OsnowaGrawimetrycznaBuilder.
            /// </summary>
            public static OG.OG_OsnowaGeodezyjna FromStrings(Dictionary<string, string> DictData)
            {
                var o = new OG.OG_OsnowaMagnetyczna();

                if (DictData.TryGetValue("Deklinacja", out string s))
                {
                    if (decimal.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal val))
                    {
                        o.Deklinacja = val;
                    }
                }
                if (DictData.TryGetValue("BladDeklinacji", out s))
                {
                    if (decimal.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal val))
                    {
                        o.BladDeklinacji = val;
                    }
                }
                if (DictData.TryGetValue("Inklinacja", out s))
                {
                    if (decimal.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal val))
                    {
                        o.Inklinacja = val;
                    }
                }
                if (DictData.TryGetValue("BladInklinacji", out s))
                {
                    if (decimal.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal val))
                    {
                        o.BladInklinacji = val;
                    }
                }
                if (DictData.TryGetValue("NatezeniePola", out s))
                {
                    if (decimal.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal val))
                    {
                        o.NatezeniePola = val;
                    }
                }
                if (DictData.TryGetValue("BladNatezeniaPola", out s))
                {
                    if (decimal.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal val))
                    {
                        o.BladNatezeniaPola = val;
                    }
                }
                // EpokaWyznaczenia is parsed as a decimal like the measured values, so "2015.5" is
                // kept as 2015.5.
                if (DictData.TryGetValue("EpokaWyznaczenia", out s))
                {
                    if (decimal.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal val))
                    {
                        o.EpokaWyznaczenia = val;
                    }
                }
                return o;
            }
        }
        #endregion

        #region EGB

        #region ObiektTrwaleZwiazanyZBudynkiem
        public static class EGB_ObiektTrwaleZwiazanyZBudynkiemBuilder
        {
            /// <summary>
            /// Builds EGB_ObiektTrwaleZwiazanyZBudynkiem. Geometria, rodzaj and
            /// budynekZElementamiZwiazanymi are required through the indexer, and
            /// poliliniaKierunkowa is optional. The constructor gets schody only as a starting
            /// value, which the next line overwrites from the rodzaj key.
            /// </summary>
            public static EGB_ObiektTrwaleZwiazanyZBudynkiem FromStrings(Dictionary<string, string> DictData)
            {
                // "?.Geometry" turns a null deserialization result into a null geometry. A missing
                // Geometria key still throws KeyNotFoundException.
                var o = new EGB_ObiektTrwaleZwiazanyZBudynkiem(GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"])?.Geometry, EGB_RodzajObiektuZwiazanegoZBudynkiem.schody);
                o.rodzaj = EGB_RodzajObiektuZwiazanegoZBudynkiemExtensions.ZZnaku(DictData["rodzaj"]);
                ILink budynekZElementamiZwiazanymi = new Link("", "simple", false);
                // Here LinkBuilder's return value gates the assignment. On false, the member keeps
                // its default and the placeholder is discarded.
                if (LinkBuilder.FromString(DictData["budynekZElementamiZwiazanymi"], ref budynekZElementamiZwiazanymi))
                {
                    o.budynekZElementamiZwiazanymi = budynekZElementamiZwiazanymi as Link;
                }
                if (DictData.ContainsKey("poliliniaKierunkowa"))
                {
                    var g = GeometryToXmlStringSerializer.Deserialize(DictData["poliliniaKierunkowa"]).Geometry;
                    o.poliliniaKierunkowa = g;
                }
                // The shared EGB pass is applied last, after the type-specific members.
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);
                return o;
            }
        }
        #endregion
        #region BlokBudynku
        public static class EGB_BlokBudynkuBuilder
        {
            /// <summary>
            /// Builds EGB_BlokBudynku. Geometria, oznaczenieBloku, rodzajBloku, both storey numbers
            /// and budynekZBlokiemBud are read with the indexer, so all of them must be present.
            /// The storey numbers may still fail to parse, and then their members are not set.
            /// </summary>
            public static EGB_BlokBudynku FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_BlokBudynku(GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"])?.Geometry, EGB_RodzajBloku.inny);
                o.oznaczenieBloku = DictData["oznaczenieBloku"];
                o.rodzajBloku = EGB_RodzajBlokuExtensions.ZZnaku(DictData["rodzajBloku"]);
                var _n = 0;
                // A value like "-1" parses, since int.TryParse accepts a leading sign.
                if (int.TryParse(DictData["numerNajwyzszejKondygnacji"], out _n))
                {
                    o.numerNajwyzszejKondygnacji = _n;
                }

                var _n2 = 0;
                if (int.TryParse(DictData["numerNajnizszejKondygnacji"], out _n2))
                {
                    o.numerNajnizszejKondygnacji = _n2;
                }

                ILink budynekZBlokiemBud = new Link("", "simple", false);
                if (LinkBuilder.FromString(DictData["budynekZBlokiemBud"], ref budynekZBlokiemBud))
                {
                    o.budynekZBlokiemBud = budynekZBlokiemBud as Link;
                }
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);

                return o;
            }
        }
        #endregion
        #region Budynek
        public static class EGB_BudynekBuilder
        {
            /// <summary>
            /// Builds EGB_Budynek. Required keys: Geometria, idBudynku, rodzajWgKST, both storey
            /// counts, powZabudowy, dzialkaZabudowana and adresyBudynku. The three total-area keys,
            /// numerKW, dodatkoweInformacje and dokumentWlasnosci are optional.
            /// </summary>
            public static EGB_Budynek FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_Budynek(GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"])?.Geometry);
                o.idBudynku = DictData["idBudynku"];
                // rodzajWgKST uses the same RodzajWgKSTExtensions.ZZnaku converter that
                // OT_BudynekNiewykazanyWEGIBBuilder applies to its Rodzaj key.
                o.rodzajWgKST = RodzajWgKSTExtensions.ZZnaku(DictData["rodzajWgKST"]);
                var _n = 0;
                if (int.TryParse(DictData["liczbaKondygnacjiNadziemnych"], out _n))
                {
                    o.liczbaKondygnacjiNadziemnych = _n;
                }

                var _n2 = 0;
                if (int.TryParse(DictData["liczbaKondygnacjiPodziemnych"], out _n2))
                {
                    o.liczbaKondygnacjiPodziemnych = _n2;
                }

                // powZabudowy is required. The three total-area keys below are optional and go
                // through the same AreaBuilder.
                o.powZabudowy = AreaBuilder.FromString(DictData["powZabudowy"]);

                if (DictData.ContainsKey("lacznaPowUzytkowaLokaliWyodrebnionych"))
                {
                    o.lacznaPowUzytkowaLokaliWyodrebnionych = AreaBuilder.FromString(DictData["lacznaPowUzytkowaLokaliWyodrebnionych"]);
                }
                if (DictData.ContainsKey("lacznaPowUzytkowaLokaliNiewyodrebnionych"))
                {
                    o.lacznaPowUzytkowaLokaliNiewyodrebnionych = AreaBuilder.FromString(DictData["lacznaPowUzytkowaLokaliNiewyodrebnionych"]);
                }
                if (DictData.ContainsKey("lacznaPowUzytkowaPomieszczenPrzynaleznych"))
                {
                    o.lacznaPowUzytkowaPomieszczenPrzynaleznych = AreaBuilder.FromString(DictData["lacznaPowUzytkowaPomieszczenPrzynaleznych"]);
                }

                // Same '!' splitting and empty-value guard as in EGB_LokalSamodzielnyBuilder.
                if (DictData.ContainsKey("numerKW") && DictData["numerKW"].Length > 0)
                {
                    o.numerKW = DictData["numerKW"].Split('!').ToList();
                }

                if (DictData.ContainsKey("dodatkoweInformacje"))
                {
                    o.dodatkoweInformacje = DictData["dodatkoweInformacje"];
                }
                if (DictData.ContainsKey("dokumentWlasnosci") && DictData["dokumentWlasnosci"].Length > 0)
                {
                    o.dokumentWlasnosci = DictData["dokumentWlasnosci"].Split('!').ToList();
                }

                var _dzialkaZabudowana = new List<Link>();
                // Both link lists are stored only when LinkBuilder reports success. Otherwise the
                // members keep their defaults.
                if (LinkBuilder.FromString(DictData["dzialkaZabudowana"], ref _dzialkaZabudowana))
                {
                    o.dzialkaZabudowana = _dzialkaZabudowana;
                }
                var _adresyBudynku = new List<Link>();
                if (LinkBuilder.FromString(DictData["adresyBudynku"], ref _adresyBudynku))
                {
                    o.adresyBudynku = _adresyBudynku;
                }
                // The shared EGB pass runs after every type-specific member has been set.
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);

                return o;
            }
        }
        #endregion
        #region KonturKlasyfikacyjny
        public static class EGB_KonturKlasyfikacyjnyBuilder
        {
            /// <summary>
            /// Builds EGB_KonturKlasyfikacyjny. The geometry is kept only when it is a Polygon.
            /// idKonturu, lokalizacjaKonturu and OZU are required, while OZK is optional.
            /// </summary>
            public static EGB_KonturKlasyfikacyjny FromStrings(Dictionary<string, string> DictData)
            {
                Polygon polygon = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"])?.Geometry as Polygon;
                var o = new EGB_KonturKlasyfikacyjny(polygon);
                o.idKonturu = DictData["idKonturu"];
                ILink lokalizacjaKonturu = new Link("", "simple", false);
                if (LinkBuilder.FromString(DictData["lokalizacjaKonturu"], ref lokalizacjaKonturu))
                {
                    o.lokalizacjaKonturu = lokalizacjaKonturu as Link;
                }
                // The upper-case key OZU feeds the lower-case member ozu through the ZZnaku
                // converter.
                o.ozu = EGB_OZUExtensions.ZZnaku(DictData["OZU"]);
                if (DictData.ContainsKey("OZK"))
                {
                    var str = DictData["OZK"];
                    // OZK is parsed by enum name, ignoring case, while OZU uses ZZnaku. A failed
                    // OZK parse leaves ozk unchanged.
                    if (Enum.TryParse<EGB_OZK>(str, true, out EGB_OZK ozk))
                    {
                        o.ozk = ozk;
                    }
                }
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);
                return o;
            }
        }
        #endregion
        #region KonturUzytkuGruntowego
        public static class EGB_KonturUzytkuGruntowegoBuilder
        {
            /// <summary>
            /// Builds EGB_KonturUzytkuGruntowego with a Polygon geometry. idUzytku,
            /// lokalizacjaUzytku and OFU are required.
            /// </summary>
            public static EGB_KonturUzytkuGruntowego FromStrings(Dictionary<string, string> DictData)
            {
                var polygon = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"])?.Geometry as Polygon;
                var o = new EGB_KonturUzytkuGruntowego(polygon);
                o.idUzytku = DictData["idUzytku"];

                ILink lokalizacjaUzytku = new Link("", "simple", false);
                if (LinkBuilder.FromString(DictData["lokalizacjaUzytku"], ref lokalizacjaUzytku))
                {
                    o.lokalizacjaUzytku = lokalizacjaUzytku as Link;
                }
                o.ofu = EGB_OFUExtensions.ZZnaku(DictData["OFU"]);
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);

                return o;
            }
        }
        #endregion

        #region Obreb
        public static class EGB_ObrebEwidencyjnyBuilder
        {
            /// <summary>
            /// Builds EGB_ObrebEwidencyjny. Only a MultiSurface geometry is kept, and idObrebu,
            /// nazwaWlasna and lokalizacjaObrebu are required.
            /// </summary>
            public static EGB_ObrebEwidencyjny FromStrings(Dictionary<string, string> DictData)
            {
                MultiSurface multiSurface = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"])?.Geometry as MultiSurface;
                var o = new EGB_ObrebEwidencyjny(multiSurface);
                o.idObrebu = DictData["idObrebu"];
                o.nazwaWlasna = DictData["nazwaWlasna"];
                ILink lokalizacjaObrebu = new Link("", "simple", false);
                if (LinkBuilder.FromString(DictData["lokalizacjaObrebu"], ref lokalizacjaObrebu))
                {
                    o.lokalizacjaObrebu = lokalizacjaObrebu as Link;
                }
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);

                return o;
            }
        }
        #endregion
        #region JednostkaEwidencyjna
        public static class EGB_JednostkaEwidencyjnaBuilder
        {
            /// <summary>
            /// Builds EGB_JednostkaEwidencyjna from a MultiSurface geometry and two required text
            /// keys, then runs the shared EGB pass.
            /// </summary>
            public static EGB_JednostkaEwidencyjna FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_JednostkaEwidencyjna(GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"])?.Geometry as MultiSurface);
                o.idJednostkiEwid = DictData["idJednostkiEwid"];
                o.nazwaWlasna = DictData["nazwaWlasna"];
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);

                return o;
            }
        }
        #endregion
        #region DzialkaEwidencyjna
        public static class EGB_DzialkaEwidencyjnaBuilder
        {
            /// <summary>
            /// Builds EGB_DzialkaEwidencyjna. Required keys: Geometria, idDzialki, poleEwidencyjne,
            /// dokladnoscReprezentacjiPola, klasouzytek, JRG2, adresy, punktyGranicy and
            /// lokalizacjaDzialki. The key read here is dokumentyWlasnosci, plural, while the
            /// building and unit builders read dokumentWlasnosci.
            /// </summary>
            public static EGB_DzialkaEwidencyjna FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_DzialkaEwidencyjna(GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"])?.Geometry);
                o.idDzialki = DictData["idDzialki"];

                if (DictData.ContainsKey("numerKW") && DictData["numerKW"].Length > 0)
                {
                    o.numerKW = DictData["numerKW"].Split('!').ToList();
                }

                if (DictData.ContainsKey("dokumentyWlasnosci") && DictData["dokumentyWlasnosci"].Length > 0)
                {
                    o.dokumentyWlasnosci = DictData["dokumentyWlasnosci"].Split('!').ToList();
                }

                // poleEwidencyjne is required and converted by AreaBuilder.
                o.poleEwidencyjne = AreaBuilder.FromString(DictData["poleEwidencyjne"]);
                var str = DictData["dokladnoscReprezentacjiPola"];
                // The key must exist, but an unparseable value leaves dokladnoscReprezentacjiPola
                // unchanged. Enum.TryParse ignores case here, as with OZK.
                if (Enum.TryParse<EGB_ZapisPowDzialki>(str, true, out EGB_ZapisPowDzialki val))
                {
                    o.dokladnoscReprezentacjiPola = val;
                }
                if (DictData.ContainsKey("dodatkoweInformacje"))
                {
                    o.dodatkoweInformacje = DictData["dodatkoweInformacje"];
                }
                var _klasouzytek = new List<EGB_Klasouzytek>();
                // klasouzytek is parsed by EGB_KlasouzytekBuilder and stored only when that
                // builder returns true.
                if (EGB_KlasouzytekBuilder.FromString(DictData["klasouzytek"], ref _klasouzytek))
                {
                    o.klasouzytek = _klasouzytek;
                }

                ILink JRG2 = new Link("", "simple", false);
                // JRG2 is a single link, while adresy and punktyGranicy are link lists. Each is
                // stored only when LinkBuilder returns true.
                if (LinkBuilder.FromString(DictData["JRG2"], ref JRG2))
                {
                    o.JRG2 = JRG2 as Link;
                }
                var _adresy = new List<Link>();
                if (LinkBuilder.FromString(DictData["adresy"], ref _adresy))
                {
                    o.adresy = _adresy;
                }
                var _punktyGranicy = new List<Link>();
                if (LinkBuilder.FromString(DictData["punktyGranicy"], ref _punktyGranicy))
                {
                    o.punktyGranicy = _punktyGranicy;
                }

                ILink lokalizacjaDzialki = new Link("", "simple", false);
                if (LinkBuilder.FromString(DictData["lokalizacjaDzialki"], ref lokalizacjaDzialki))
                {
                    o.lokalizacjaDzialki = lokalizacjaDzialki as Link;
                }
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);

                return o;
            }
        }
        #endregion
        #region PunktGraniczny
        public static class EGB_PunktGranicznyBuilder
        {
            /// <summary>
            /// Builds EGB_PunktGraniczny. Geometria, spelnienieWarunkowDokladnosciowych and
            /// rodzajStabilizacji are required. idPunktu, sposobPozyskania and the text keys are
            /// optional.
            /// </summary>
            public static EGB_PunktGraniczny FromStrings(Dictionary<string, string> DictData)
            {
                var o = new EGB_PunktGraniczny(GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"])?.Geometry);
                if (DictData.ContainsKey("idPunktu"))
                {
                    o.idPunktu = DictData["idPunktu"];
                }

                if (DictData.ContainsKey("sposobPozyskania"))
                {
                    o.sposobPozyskania = EGB_SposobPozyskaniaExtender.FromString(DictData["sposobPozyskania"]);
                }
                // These two converters run unconditionally, so both keys must be present or the
                // indexer throws.
                o.spelnienieWarunkowDokladnosciowych = EGB_SpelnienieWarunkowDokladnosciowychExtender.FromString(DictData["spelnienieWarunkowDokladnosciowych"]);
                o.rodzajStabilizacji = EGB_KodStabilizacjiExtender.FromString(DictData["rodzajStabilizacji"]);

                if (DictData.ContainsKey("oznWMaterialeZrodlowym"))
                {
                    o.oznWMaterialeZrodlowym = DictData["oznWMaterialeZrodlowym"];
                }
                if (DictData.ContainsKey("numerOperatuTechnicznego"))
                {
                    o.numerOperatuTechnicznego = DictData["numerOperatuTechnicznego"];
                }
                // Keys.Contains gives the same answer as the ContainsKey checks used everywhere
                // else.
                if (DictData.Keys.Contains("dodatkoweInformacje"))
                {
                    o.dodatkoweInformacje = DictData["dodatkoweInformacje"];
                }
                EGB_OgolnyObiektBuilder.FromStrings(o, DictData);

                return o;
            }
        }
        #endregion

        #endregion

        #region OT

        #region ZagospodarowanieTerenu
        public static class OT_ZagospodarowanieTerenuBuilder
        {
            /// <summary>
            /// Builds OT_ZagospodarowanieTerenu. The OT builders read capitalised keys such as
            /// Rodzaj and Status. Geometria and Rodzaj are required, and OT_ObiektBDOT500Builder
            /// then runs the pass shared by OT objects.
            /// </summary>
            public static OT_ZagospodarowanieTerenu FromStrings(Dictionary<string, string> DictData)
            {
                var geometry = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"])?.Geometry;
                // inneZagospodarowanie is only the constructor's starting value. The object
                // initializer replaces it from the Rodzaj key before the object is used.
                var o = new OT_ZagospodarowanieTerenu(OT_RodzajZagospod.inneZagospodarowanie, geometry)
                {
                    rodzaj = OT_RodzajZagospodExtensions.ZZnaku(DictData["Rodzaj"])
                };
                OT_ObiektBDOT500Builder.FromStrings(o, DictData);
                return o;
            }
        }
        #endregion
        #region Budowle
        public static class OT_BudowleBuilder
        {
            /// <summary>
            /// Builds OT_Budowle. Geometria and Rodzaj are required, and poliliniaKierunkowa is
            /// optional.
            /// </summary>
            public static OT_Budowle FromStrings(Dictionary<string, string> DictData)
            {
                var geometry = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"]);

                // innaBudowla is a starting value that the next line replaces from Rodzaj.
                var o = new OT_Budowle(OT_RodzajBudowli.innaBudowla, geometry.Geometry);
                o.rodzajBudowli = OT_RodzajBudowliExtensions.ZZnaku(DictData["Rodzaj"]);
                if (DictData.ContainsKey("poliliniaKierunkowa"))
                {
                    // poliliniaKierunkowa is read through the typed
                    // DeserializeFromXmlString<Geometry_GML> call rather than the Deserialize used
                    // for Geometria. A null result leaves the member unset.
                    var g = GeometryToXmlStringSerializer.DeserializeFromXmlString<GML.Geometry.Geometry_GML>(DictData["poliliniaKierunkowa"]);
                    if (g != null)
                    {
                        o.poliliniaKierunkowa = g.Geometry;
                    }
                }
                OT_ObiektBDOT500Builder.FromStrings(o, DictData);
                return o;
            }
        }
        #endregion
        #region BudynekNiewykazanyWEGIB
        public static class OT_BudynekNiewykazanyWEGIBBuilder
        {
            /// <summary>
            /// Builds OT_BudynekNiewykazanyWEGIB. Geometria, Rodzaj and Status are required. The
            /// storey counts are optional and are applied after the shared OT pass.
            /// </summary>
            public static OT_BudynekNiewykazanyWEGIB FromStrings(Dictionary<string, string> DictData)
            {
                // Are: MultiSurface
                var geometry = GeometryToXmlStringSerializer.DeserializeFromXmlString<GML.Geometry.MultiSurface_GML>((string)DictData["Geometria"]);
                // Mieszkalny is a starting value, which the next line replaces from Rodzaj.
                var o = new OT_BudynekNiewykazanyWEGIB(RodzajWgKST.Mieszkalny, geometry.Geometry);
                o.rodzajKST = RodzajWgKSTExtensions.ZZnaku(DictData["Rodzaj"]);
                o.status = OT_StatusBudynkuExtensions.ZZnaku(DictData["Status"]);
                // The shared OT pass runs here, before the storey counts, rather than last as in
                // the other OT builders.
                OT_ObiektBDOT500Builder.FromStrings(o, DictData);
                if (DictData.ContainsKey("liczbaKondygnacjiNadziemnych"))
                {
                    if (int.TryParse(DictData["liczbaKondygnacjiNadziemnych"], out int lkn))
                    {
                        o.liczbaKondygnacjiNadziemnych = lkn;
                    }
                }
                if (DictData.ContainsKey("liczbaKondygnacjiPodziemnych"))
                {
                    if (int.TryParse(DictData["liczbaKondygnacjiPodziemnych"], out int lkp))
                    {
                        o.liczbaKondygnacjiPodziemnych = lkp;
                    }
                }
                return o;
            }
        }
        #endregion
        #region ObiektTrwaleZwiazanyZBudynkami
        public static class OT_ObiektTrwaleZwiazanyZBudynkamiBuilder
        {
            /// <summary>
            /// Builds OT_ObiektTrwaleZwiazanyZBudynkami. Geometria, Rodzaj and budynekZObiektami
            /// are required. budynekZObiektami is stored as raw text, while the EGB counterpart
            /// parses its building reference into a Link.
            /// </summary>
            public static OT_ObiektTrwaleZwiazanyZBudynkami FromStrings(Dictionary<string, string> DictData)
            {
                var geometry = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"]);
                // taras is a starting value, overwritten from Rodzaj on the next line.
                var o = new OT_ObiektTrwaleZwiazanyZBudynkami(OT_RodzajObiektuZwiazanegoZBudynkiem.taras, geometry.Geometry);
                o.rodzajObiektu = OT_RodzajObiektuZwiazanegoZBudynkiemExtensions.ZZnaku(DictData["Rodzaj"]);
                o.budynekZObiektami = DictData["budynekZObiektami"];
                if (DictData.ContainsKey("poliliniaKierunkowa"))
                {
                    var g = GeometryToXmlStringSerializer.Deserialize(DictData["poliliniaKierunkowa"]);
                    if (g != null)
                    {
                        o.poliliniaKierunkowa = g.Geometry;
                    }
                }
                OT_ObiektBDOT500Builder.FromStrings(o, DictData);
                return o;
            }
        }
        #endregion
        #region Rzedna
        public static class OT_RzednaBuilder
        {
            /// <summary>
            /// Builds OT_Rzedna. Geometria, Rodzaj and Rzedna are all required.
            /// </summary>
            public static OT_Rzedna FromStrings(Dictionary<string, string> DictData)
            {
                // Are: Point
                var geometry = GeometryToXmlStringSerializer.DeserializeFromXmlString<GML.Geometry.Point_GML>(DictData["Geometria"]);
                // rzednaNaturalna is a starting value, which the initializer overwrites from
                // Rodzaj.
                var o = new OT_Rzedna(OT_RodzajRzednej.rzednaNaturalna, geometry.Geometry)
                {
                    rodzajRzednej = OT_RodzajRzednejExtensions.ZZnaku(DictData["Rodzaj"])
                };
                var str = DictData["Rzedna"];
                // The height text is converted by ToStringConverters.StringToDouble, not by a
                // double.TryParse in this class, so its parsing rules come from that helper.
                o.rzedna = ToStringConverters.StringToDouble(str);
                OT_ObiektBDOT500Builder.FromStrings(o, DictData);
                return o;
            }
        }
        #endregion
        #region BlokBudynku
        public static class OT_BlokBudynkuBuilder
        {
            /// <summary>
            /// Builds OT_BlokBudynku. Only Geometria and Rodzaj are required here. In
            /// EGB_BlokBudynkuBuilder, the block mark, storey numbers and building link are
            /// required too. blokZBudynkiem is kept as raw text.
            /// </summary>
            public static OT_BlokBudynku FromStrings(Dictionary<string, string> DictData)
            {
                var geometry = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"]);
                var o = new OT_BlokBudynku(OT_RodzajBloku.inny, geometry.Geometry);
                o.rodzajBloku = OT_RodzajBlokuExtensions.ZZnaku(DictData["Rodzaj"]);
                if (DictData.ContainsKey("oznaczenieBloku"))
                {
                    o.oznaczenieBloku = DictData["oznaczenieBloku"];
                }
                if (DictData.ContainsKey("numerNajnizszejKondygnacji"))
                {
                    if (int.TryParse(DictData["numerNajnizszejKondygnacji"], out int nnk))
                    {
                        o.numerNajnizszejKondygnacji = nnk;
                    }
                }
                if (DictData.ContainsKey("numerNajwyzszejKondygnacji"))
                {
                    if (int.TryParse(DictData["numerNajwyzszejKondygnacji"], out int nwk))
                    {
                        o.numerNajwyzszejKondygnacji = nwk;
                    }
                }
                if (DictData.ContainsKey("blokZBudynkiem"))
                {
                    o.blokZBudynkiem = DictData["blokZBudynkiem"];
                }
                // The shared OT pass runs last, after every block-specific member has been set.
                OT_ObiektBDOT500Builder.FromStrings(o, DictData);
                return o;
            }
        }
        #endregion

        #endregion
    }
}
