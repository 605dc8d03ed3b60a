/*
 * Turns a BDOT500 or GESUT feature code into a new feature object that carries the stored geometry
 * and a fixed kind value, then stamps it with creation defaults and a fresh identifier. A caller
 * builds a generator from a code and a geometry and calls Get(), or Get(object) for the typed
 * conductor codes, or uses the static Create, which does both steps at once. The identifier
 * helpers join a namespace read from project settings with a value from one static UUID-based
 * generator and the current time. An unknown code gives null, and no defaults are filled in that
 * case.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.GESUT;
using BDOT500.GML.services;
using BDOT500.ProjektMapy;
using System;

namespace BDOT500.Services
{
    /// <summary>
    /// Providers for features that need only obligatory attributes, that have default value
    /// </summary>
    public class FeatureDataGenerator : FeatureDataProvider
    {
        /// <summary>
        /// BDOT feature code
        /// </summary>
        string kod;

        /// <summary>
        /// Object geometry
        /// </summary>
        DataModel.Geometry.GeometryBase geometry;

        /// <summary>
        /// Creates instance of FeatureDataProvider
        /// </summary>
        /// <param name="kod">BDOT feature code</param>
        /// <param name="geometry">Object geometry</param>
        public FeatureDataGenerator(string kod, DataModel.Geometry.GeometryBase geometry): base()
        {
            // The code is stored without any check, and Get only matches it later. A null or
            // unlisted code matches no case, so Get returns null instead of throwing.
            this.kod = kod;
            // The geometry is kept as given and passed unchanged to whichever feature constructor
            // Get selects. Null is not rejected here.
            this.geometry = geometry;
        }

        /// <summary>
        /// Creates and initialize feature for new OT Object
        /// </summary>
        /// <param name="kod">BDOT feature code</param>
        /// <param name="geometry">Object geometry</param>
        public static OT_ObiektBDOT500 Create(string kod, DataModel.Geometry.GeometryBase geometry)
        {
            // The `as` cast returns null in two cases: when Get returns null for an unknown code,
            // and when the created feature is not an OT_ObiektBDOT500. So a code that builds a
            // feature of another type yields null rather than an InvalidCastException.
            return new FeatureDataGenerator(kod, geometry).Get() as OT_ObiektBDOT500;
        }

        /// <summary>
        /// Creates new, generaly unique GML ID, matching regex of GML IDref type 
        /// </summary>
        private static GML_ID_Generator featureId = new GML_UUID_Generator();

        /// <summary>
        /// Gets instance of Feature, initializes default attributes and geometry
        /// </summary>
        /// <returns>Reference to created object</returns>
        public override FeatureBase Get()
        {
            // Every case below assigns result and breaks, so result is always set when execution
            // reaches fillDefaults. The default case returns before that point.
            FeatureBase result;
            // Matching is an exact, case-sensitive string comparison. For example, "OTKJ" builds
            // an OT_Komunikacja with kind jezdnia and then gets defaults, while "otkj" returns
            // null.
            switch(kod)
            {
                #region OT
                // In this region each code fixes the single obligatory kind attribute of its
                // feature class. Seven OTZ* codes all build OT_ZagospodarowanieTerenu and differ
                // only in the OT_RodzajZagospod value.
                case "OTZZ": result = new OT_ZagospodarowanieTerenu(OT_RodzajZagospod.terenZalesiony, geometry); break;
                case "OTZK": result = new OT_ZagospodarowanieTerenu(OT_RodzajZagospod.zadrzewienieZakrzewienie, geometry); break;
                case "OTZC": result = new OT_ZagospodarowanieTerenu(OT_RodzajZagospod.cmentarz, geometry); break;
                case "OTZT": result = new OT_ZagospodarowanieTerenu(OT_RodzajZagospod.trawnik, geometry); break;
                case "OTZL": result = new OT_ZagospodarowanieTerenu(OT_RodzajZagospod.drzewoLisciaste, geometry); break;
                case "OTZG": result = new OT_ZagospodarowanieTerenu(OT_RodzajZagospod.drzewoIglaste, geometry); break;
                case "OTZI": result = new OT_ZagospodarowanieTerenu(OT_RodzajZagospod.inneZagospodarowanie, geometry); break;

                // OTDF appears among the building codes but builds an OT_Budowle, the same class
                // as the OTD* codes further down.
                case "OTDF": result = new OT_Budowle(OT_RodzajBudowli.figuraKrzyz, geometry); break;
                // Only two codes build OT_BudynekNiewykazanyWEGIB. Their kind comes from
                // RodzajWgKST, not from an OT_* enumeration.
                case "OTBU": result = new OT_BudynekNiewykazanyWEGIB(RodzajWgKST.Biurowy, geometry); break;
                case "OTBB": result = new OT_BudynekNiewykazanyWEGIB(RodzajWgKST.Mieszkalny, geometry); break;

                // The OTB* codes map to two classes. These eight use
                // OT_RodzajObiektuZwiazanegoZBudynkiem, and the six from OTBA onward use
                // OT_RodzajBloku.
                case "OTBS": result = new OT_ObiektTrwaleZwiazanyZBudynkami(OT_RodzajObiektuZwiazanegoZBudynkiem.schody, geometry); break;
                case "OTBT": result = new OT_ObiektTrwaleZwiazanyZBudynkami(OT_RodzajObiektuZwiazanegoZBudynkiem.taras, geometry); break;
                case "OTBD": result = new OT_ObiektTrwaleZwiazanyZBudynkami(OT_RodzajObiektuZwiazanegoZBudynkiem.podjazdDlaOsobNiepelnosprawnych, geometry); break;
                case "OTBI": result = new OT_ObiektTrwaleZwiazanyZBudynkami(OT_RodzajObiektuZwiazanegoZBudynkiem.wiatrolap, geometry); break;
                case "OTBJ": result = new OT_ObiektTrwaleZwiazanyZBudynkami(OT_RodzajObiektuZwiazanegoZBudynkiem.wjazdDoPodziemia, geometry); break;
                case "OTBW": result = new OT_ObiektTrwaleZwiazanyZBudynkami(OT_RodzajObiektuZwiazanegoZBudynkiem.werandaGanek, geometry); break;
                case "OTBR": result = new OT_ObiektTrwaleZwiazanyZBudynkami(OT_RodzajObiektuZwiazanegoZBudynkiem.rampa, geometry); break;
                case "OTBO": result = new OT_ObiektTrwaleZwiazanyZBudynkami(OT_RodzajObiektuZwiazanegoZBudynkiem.podporaZwiazanaZBudynkiem, geometry); break;
                case "OTBA": result = new OT_BlokBudynku(OT_RodzajBloku.nawis, geometry); break;
                case "OTBL": result = new OT_BlokBudynku(OT_RodzajBloku.lacznik, geometry); break;
                case "OTBZ": result = new OT_BlokBudynku(OT_RodzajBloku.przejazdPrzezBudynek, geometry); break;
                case "OTBN": result = new OT_BlokBudynku(OT_RodzajBloku.kondygnacjeNadziemne, geometry); break;
                case "OTBP": result = new OT_BlokBudynku(OT_RodzajBloku.kondygnacjePodziemne, geometry); break;
                case "OTBY": result = new OT_BlokBudynku(OT_RodzajBloku.inny, geometry); break;

                case "OTDA": result = new OT_Budowle(OT_RodzajBudowli.wiata, geometry); break;
                case "OTDC": result = new OT_Budowle(OT_RodzajBudowli.wiezaCisnien, geometry); break;
                case "OTDD": result = new OT_Budowle(OT_RodzajBudowli.podpora, geometry); break;
                case "OTDM": result = new OT_Budowle(OT_RodzajBudowli.smietnik, geometry); break;
                case "OTDB": result = new OT_Budowle(OT_RodzajBudowli.zbiornikSilos, geometry); break;
                case "OTDI": result = new OT_Budowle(OT_RodzajBudowli.innaBudowla, geometry); break;
                case "OTDK": result = new OT_Budowle(OT_RodzajBudowli.chlodniaKominowa, geometry); break;
                case "OTDN": result = new OT_Budowle(OT_RodzajBudowli.scianaOporowa, geometry); break;
                case "OTDO": result = new OT_Budowle(OT_RodzajBudowli.kominPrzemyslowy, geometry); break;
                case "OTDP": result = new OT_Budowle(OT_RodzajBudowli.pomnik, geometry); break;
                case "OTDS": result = new OT_Budowle(OT_RodzajBudowli.wiezaSzybuKopalnianego, geometry); break;
                case "OTDR": result = new OT_Budowle(OT_RodzajBudowli.ruinaZabytkowa, geometry); break;
                case "OTDT": result = new OT_Budowle(OT_RodzajBudowli.fontanna, geometry); break;
                case "OTDW": result = new OT_Budowle(OT_RodzajBudowli.wiezaWidokowa, geometry); break;
                case "OTDZ": result = new OT_Budowle(OT_RodzajBudowli.wiezaPrzeciwpozarowa, geometry); break;

                // OTKA and OTBR both pass a value named rampa, but from different enumerations
                // (OT_RodzajKomunikacja and OT_RodzajObiektuZwiazanegoZBudynkiem), so they create
                // features of different classes.
                case "OTKA": result = new OT_Komunikacja(OT_RodzajKomunikacja.rampa, geometry); break;
                case "OTKC": result = new OT_Komunikacja(OT_RodzajKomunikacja.chodnik, geometry); break;
                case "OTKG": result = new OT_Komunikacja(OT_RodzajKomunikacja.drogaRowerow, geometry); break;
                case "OTKK": result = new OT_Komunikacja(OT_RodzajKomunikacja.kraweznik, geometry); break;
                case "OTKN": result = new OT_Komunikacja(OT_RodzajKomunikacja.peron, geometry); break;
                case "OTKU": result = new OT_Komunikacja(OT_RodzajKomunikacja.obszarUtwardzony, geometry); break;
                case "OTKJ": result = new OT_Komunikacja(OT_RodzajKomunikacja.jezdnia, geometry); break;
                case "OTKB": result = new OT_Komunikacja(OT_RodzajKomunikacja.barieraOchronna, geometry); break;
                case "OTKE": result = new OT_Komunikacja(OT_RodzajKomunikacja.estakada, geometry); break;
                case "OTKI": result = new OT_Komunikacja(OT_RodzajKomunikacja.innyObiektKomunikacyjny,geometry); break;
                case "OTKL": result = new OT_Komunikacja(OT_RodzajKomunikacja.kolejLinowa,geometry); break;
                case "OTKM": result = new OT_Komunikacja(OT_RodzajKomunikacja.most,geometry); break;
                case "OTKR": result = new OT_Komunikacja(OT_RodzajKomunikacja.rowPrzydrozny,geometry); break;
                case "OTKS": result = new OT_Komunikacja(OT_RodzajKomunikacja.schodyWCiaguKomunikacyjnym,geometry); break;
                case "OTKZ": result = new OT_Komunikacja(OT_RodzajKomunikacja.przepust,geometry); break;
                case "OTKW": result = new OT_Komunikacja(OT_RodzajKomunikacja.wiadukt,geometry); break;
                case "OTKY": result = new OT_Komunikacja(OT_RodzajKomunikacja.ekranAkustyczny,geometry); break;
                case "OTKT": result = new OT_Komunikacja(OT_RodzajKomunikacja.tor,geometry); break;

                case "OTSZ": result = new OT_SportIRekreacja(OT_RodzajObiektuSport.placGierIZabaw, geometry); break;
                case "OTSP": result = new OT_SportIRekreacja(OT_RodzajObiektuSport.placSportowy, geometry); break;
                case "OTSW": result = new OT_SportIRekreacja(OT_RodzajObiektuSport.wyciagNarciarski, geometry); break;
                case "OTSB": result = new OT_SportIRekreacja(OT_RodzajObiektuSport.basenOdkryty, geometry); break;
                case "OTSI": result = new OT_SportIRekreacja(OT_RodzajObiektuSport.innyObiektSportowy, geometry); break;

                // The two elevation codes differ only in the OT_RodzajRzednej value.
                case "OTRN": result = new OT_Rzedna(OT_RodzajRzednej.rzednaNaturalna, geometry); break;
                case "OTRS": result = new OT_Rzedna(OT_RodzajRzednej.rzednaSztuczna, geometry); break;

                // OT_Wody takes two arguments beyond kind and geometry. The generator supplies
                // only the obligatory kind, so those two are left null in every OTW* case.
                case "OTWS": result = new OT_Wody(OT_RodzajWody.wodaStojaca, geometry, null, null); break;
                case "OTWP": result = new OT_Wody(OT_RodzajWody.wodaPlynaca, geometry, null, null); break;
                case "OTWW": result = new OT_Wody(OT_RodzajWody.walPrzeciwpowodziowy, geometry, null, null); break;
                case "OTWM": result = new OT_Wody(OT_RodzajWody.rowMelioracyjny, geometry, null, null); break;
                case "OTWJ": result = new OT_Wody(OT_RodzajWody.jaz, geometry, null, null); break;
                case "OTWL": result = new OT_Wody(OT_RodzajWody.sluza, geometry, null, null); break;
                case "OTWG": result = new OT_Wody(OT_RodzajWody.grobla, geometry, null, null); break;
                case "OTWZ": result = new OT_Wody(OT_RodzajWody.zapora, geometry, null, null); break;
                case "OTWT": result = new OT_Wody(OT_RodzajWody.ostroga, geometry, null, null); break;
                case "OTWO": result = new OT_Wody(OT_RodzajWody.pomostMolo, geometry, null, null); break;
                case "OTWI": result = new OT_Wody(OT_RodzajWody.innyObiekt, geometry, null, null); break;

                // OT_Skarpa needs a Polygon. The `as` cast hands its constructor null when the
                // stored geometry is another GeometryBase subtype; no exception is thrown at this
                // point.
                case "OTRU": result = new OT_Skarpa(OT_RodzajSkarpy.skarpaUmocniona, geometry as DataModel.Geometry.Polygon, null, null); break;
                case "OTRK": result = new OT_Skarpa(OT_RodzajSkarpy.skarpaNieumocniona, geometry as DataModel.Geometry.Polygon, null, null); break;

                // Fence, gate and wicket all build OT_Ogrodzenia and differ only in the
                // OT_RodzajOgrodzenia value.
                case "OTOO": result = new OT_Ogrodzenia(OT_RodzajOgrodzenia.ogrodzenieTrwale, geometry); break;
                case "OTOB": result = new OT_Ogrodzenia(OT_RodzajOgrodzenia.brama, geometry); break;
                case "OTOF": result = new OT_Ogrodzenia(OT_RodzajOgrodzenia.furtka, geometry); break;

                #endregion

                #region GESUT bez typu
                // These eight conductor codes call constructors that take geometry alone, with no
                // type argument. Get(object) handles seven of them with a type argument; SUNP has
                // no typed counterpart.
                case "SUWP": result = new GES_PrzewodWodociagowy(geometry); break;
                case "SUEP": result = new GES_PrzewodElektroenergetyczny(geometry); break;
                case "SUKP": result = new GES_PrzewodKanalizacyjny(geometry); break;
                case "SUCP": result = new GES_PrzewodCieplowniczy(geometry); break;
                case "SUGP": result = new GES_PrzewodGazowy(geometry); break;
                case "SUTP": result = new GES_PrzewodTelekomunikacyjny(geometry); break;
                case "SUSP": result = new GES_PrzewodSpecjalny(geometry); break;
                case "SUNP": result = new GES_PrzewodNiezidentyfikowany(geometry); break;

                // The SU?U, SU?W and SU?S device codes repeat across networks, but each network
                // passes its own enumeration. For example, SUWW and SUGW both pass a zasuwaZawor
                // value, one from GES_RodzajUrzadzWod and one from GES_RodzajUrzadzGaz.
                case "SUWU": result = new GES_UrzadzeniaSiecWodociagowa(GES_RodzajUrzadzWod.urzadzenieTechniczne, geometry); break;
                case "SUWS": result = new GES_UrzadzeniaSiecWodociagowa(GES_RodzajUrzadzWod.studniaZwykla, geometry); break;
                case "SUWG": result = new GES_UrzadzeniaSiecWodociagowa(GES_RodzajUrzadzWod.studniaGlebinowa, geometry); break;
                case "SUWD": result = new GES_UrzadzeniaSiecWodociagowa(GES_RodzajUrzadzWod.zdrojUliczny, geometry); break;
                case "SUWH": result = new GES_UrzadzeniaSiecWodociagowa(GES_RodzajUrzadzWod.hydrant, geometry); break;
                case "SUWR": result = new GES_UrzadzeniaSiecWodociagowa(GES_RodzajUrzadzWod.hydrofonia, geometry); break;
                case "SUWW": result = new GES_UrzadzeniaSiecWodociagowa(GES_RodzajUrzadzWod.zasuwaZawor, geometry); break;

                case "SUKU": result = new GES_UrzadzeniaSiecKanalizacyjna(GES_RodzajUrzadzKanal.urzadzenieTechniczne, geometry); break;
                case "SUKW": result = new GES_UrzadzeniaSiecKanalizacyjna(GES_RodzajUrzadzKanal.zasuwaZawor, geometry); break;
                case "SUKS": result = new GES_UrzadzeniaSiecKanalizacyjna(GES_RodzajUrzadzKanal.studniaKanalizacyjna, geometry); break;
                case "SUKK": result = new GES_UrzadzeniaSiecKanalizacyjna(GES_RodzajUrzadzKanal.kratkaSciekowa, geometry); break;
                case "SUKL": result = new GES_UrzadzeniaSiecKanalizacyjna(GES_RodzajUrzadzKanal.odwodnienieLiniowe, geometry); break;
                case "SUKM": result = new GES_UrzadzeniaSiecKanalizacyjna(GES_RodzajUrzadzKanal.osadnikSzambo, geometry); break;
                case "SUKD": result = new GES_UrzadzeniaSiecKanalizacyjna(GES_RodzajUrzadzKanal.przydomowaOczyszczalniaSciekow, geometry); break;
                case "SUKE": result = new GES_UrzadzeniaSiecKanalizacyjna(GES_RodzajUrzadzKanal.wylotKanalu, geometry); break;
                case "SUKN": result = new GES_UrzadzeniaSiecKanalizacyjna(GES_RodzajUrzadzKanal.przepomopownia, geometry); break;

                case "SUEU": result = new GES_UrzadzeniaSiecElektroenergetyczna(GES_RodzajUrzadzElektr.urzadzenieTechniczne, geometry); break;
                case "SUES": result = new GES_UrzadzeniaSiecElektroenergetyczna(GES_RodzajUrzadzElektr.szafaElektroenergetycznaKontener, geometry); break;
                case "SUET": result = new GES_UrzadzeniaSiecElektroenergetyczna(GES_RodzajUrzadzElektr.stacjaTransformatorowa, geometry); break;
                case "SUEO": result = new GES_UrzadzeniaSiecElektroenergetyczna(GES_RodzajUrzadzElektr.latarnia, geometry); break;
                case "SUEM": result = new GES_UrzadzeniaSiecElektroenergetyczna(GES_RodzajUrzadzElektr.masztOswietleniowy, geometry); break;
                case "SUEA": result = new GES_UrzadzeniaSiecElektroenergetyczna(GES_RodzajUrzadzElektr.turbinaWiatrowa, geometry); break;
                case "SUEL": result = new GES_UrzadzeniaSiecElektroenergetyczna(GES_RodzajUrzadzElektr.stacjaLadowaniaPojazdowElektr, geometry); break;

                case "SUCU": result = new GES_UrzadzeniaSiecCieplownicza(GES_RodzajUrzadzCiepl.urzadzenieTechniczne, geometry); break;
                case "SUCW": result = new GES_UrzadzeniaSiecCieplownicza(GES_RodzajUrzadzCiepl.zasuwaZawor, geometry); break;

                case "SUGU": result = new GES_UrzadzeniaSiecGazowa(GES_RodzajUrzadzGaz.urzadzenieTechniczne, geometry); break;
                case "SUGW": result = new GES_UrzadzeniaSiecGazowa(GES_RodzajUrzadzGaz.zasuwaZawor, geometry); break;
                case "SUGS": result = new GES_UrzadzeniaSiecGazowa(GES_RodzajUrzadzGaz.szafaGazowaKontener, geometry); break;
                case "SUGN": result = new GES_UrzadzeniaSiecGazowa(GES_RodzajUrzadzGaz.stacjaGazowa, geometry); break;
                case "SUGV": result = new GES_UrzadzeniaSiecGazowa(GES_RodzajUrzadzGaz.zbiornikGazu, geometry); break;

                case "SUTU": result = new GES_UrzadzeniaSiecTelekomunikacyjna(GES_RodzajUrzadzTelekom.urzadzenieTechniczne, geometry); break;
                case "SUTS": result = new GES_UrzadzeniaSiecTelekomunikacyjna(GES_RodzajUrzadzTelekom.szafaTelekomunikacyjnaKontener, geometry); break;
                case "SUTW": result = new GES_UrzadzeniaSiecTelekomunikacyjna(GES_RodzajUrzadzTelekom.wiezaTelekomunikacyjna, geometry); break;
                case "SUTK": result = new GES_UrzadzeniaSiecTelekomunikacyjna(GES_RodzajUrzadzTelekom.slupekTelekomunikacyjny, geometry); break;

                // The special network has a single device code, and SUNU below takes no kind at
                // all.
                case "SUSU": result = new GES_UrzadzeniaTechniczneSieciSpecjalnej(GES_RodzajUrzadzSpecj.urzadzenieTechniczne, geometry); break;

                case "SUNU": result = new GES_UrzadzenieNiezidentyfikowane(geometry); break;

                // Linear accompanying devices (SULL, SULO) and other accompanying devices (SUP*)
                // use two separate classes, each with its own kind enumeration.
                case "SULL": result = new GES_UrzadzeniaTowarzyszaceLiniowe(GES_RodzUrzadzTowLiniowe.kanalTechnologiczny, geometry); break;
                case "SULO": result = new GES_UrzadzeniaTowarzyszaceLiniowe(GES_RodzUrzadzTowLiniowe.obudowaOchronna, geometry); break;

                case "SUPK": result = new GES_InneUrzadzeniaTowarzyszace(GES_RodzajInneUrzadzTow.komoraPodziemna, geometry); break;
                case "SUPW": result = new GES_InneUrzadzeniaTowarzyszace(GES_RodzajInneUrzadzTow.wlazDoKomoryKanalu, geometry); break;
                case "SUPP": result = new GES_InneUrzadzeniaTowarzyszace(GES_RodzajInneUrzadzTow.slupPrzewNapowietrznych, geometry); break;
                case "SUPY": result = new GES_InneUrzadzeniaTowarzyszace(GES_RodzajInneUrzadzTow.slupTrakcyjny, geometry); break;
                case "SUPN": result = new GES_InneUrzadzeniaTowarzyszace(GES_RodzajInneUrzadzTow.podporaPrzewodow, geometry); break;
                case "SUPB": result = new GES_InneUrzadzeniaTowarzyszace(GES_RodzajInneUrzadzTow.budowlaPodziemna, geometry); break;

                #endregion
                // Returning here skips fillDefaults, so an unknown code leaves no timestamps and
                // draws no identifier from the shared generator.
                default: return null;
            }
            // The defaults are applied after the switch so that all cases share one place that
            // sets dates, source and identifier. That step depends on the runtime class of result,
            // not on the code.
            fillDefaults(ref result);
            return result;
        }

        /// <summary>
        /// Get(object) serves only the seven typed conductor codes. typ must have the exact type
        /// the case casts to; for example, "SUWP" needs a GES_TypSUWP, and any other type makes the
        /// cast throw InvalidCastException. Any code not listed here, including SUNP, returns null.
        /// </summary>
        public FeatureBase Get(object typ)
        {
            FeatureBase result;
            switch (kod)
            {
                case "SUWP": result = new GES_PrzewodWodociagowy((GES_TypSUWP)typ, geometry); break;
                case "SUEP": result = new GES_PrzewodElektroenergetyczny((GES_TypSUEP)typ, geometry); break;
                case "SUKP": result = new GES_PrzewodKanalizacyjny((GES_TypSUKP)typ, geometry); break;
                case "SUCP": result = new GES_PrzewodCieplowniczy((GES_TypSUCP)typ, geometry); break;
                case "SUGP": result = new GES_PrzewodGazowy((GES_TypSUGP)typ, geometry); break;
                case "SUTP": result = new GES_PrzewodTelekomunikacyjny((GES_TypSUTP)typ, geometry); break;
                case "SUSP": result = new GES_PrzewodSpecjalny((GES_TypSUSP)typ, geometry); break;

                // As in Get(), the null return bypasses fillDefaults.
                default: return null;
            }
            // Typed conductors get the same GESUT defaults as the untyped ones created by Get().
            fillDefaults(ref result);
            return result;
        }
        /// <summary>
        /// The OT check comes first, so an object that is an OT_ObiektBDOT500 never reaches the
        /// GESUT branch. An object matching neither class is left unchanged. The method changes the
        /// object through its reference and does not replace it.
        /// </summary>
        private void fillDefaults(ref FeatureBase result)
        {
            if (result is OT_ObiektBDOT500 oto)
            {
                // DateTime.Now is local time and is read separately for the two fields, so
                // startObiekt and startWersjaObiekt can differ by a few ticks.
                oto.startObiekt = DateTime.Now;
                oto.startWersjaObiekt = DateTime.Now;
                // Only OT features receive this fixed info text; the GESUT branch sets no info.
                oto.info = "Utworzono za pomocą oprogramowania NortaVel";
                // OT features store their identifier in LocalID, while GESUT features use idIIP.
                // Each call draws a new value from the shared generator.
                oto.LocalID = createBDOTID();
                oto.zrodlo = OT_Zrodlo.pomiarBezposredni;
            }
            else if (result is GES_OgolnyObiekt ges)
            {
                // The GESUT branch sets the same two start dates and source as the OT branch, but
                // through GES_* types.
                ges.startObiekt = DateTime.Now;
                ges.startWersjaObiekt = DateTime.Now;
                ges.idIIP = createGESUTID();
                ges.zrodlo = GES_Zrodlo.pomiarBezposredni;
            }
        }

        /// <summary>
        /// Creates identifier of an object belonging to BDO500 tematic area
        /// </summary>
        /// <returns>New object identifier</returns>
        public static idIIP createBDOTID()
        {
            // The namespace property is evaluated on every call, so a settings change affects the
            // next identifier. With no usable "BDOT500" entry the namespace is
            // "PL.PZGiK.0.BDOT500". The middle part comes from the single static UUID generator
            // shared by all three helpers.
            return new idIIP(new OT_IdentyfikatorIIP(OT_NameSpace, featureId.Create(), DateTime.Now));
        }
        /// <summary>
        /// Creates identifier of an object belonging to GESUT tematic area
        /// </summary>
        /// <returns>New object identifier</returns>
        public static idIIP createGESUTID()
        {
            // This mirrors createBDOTID but builds a GES_IdentyfikatorIIP with the GESUT
            // namespace, for example "PL.PZGiK.0.GESUT" when the setting is missing or empty.
            return new idIIP(new GES_IdentyfikatorIIP(GESUT_NameSpace, featureId.Create(), DateTime.Now));
        }
        /// <summary>
        /// Creates identifier of an object belonging to EGiB tematic area
        /// </summary>
        /// <returns>New object identifier</returns>
        public static IdentyfikatorIIP createEGIBID()
        {
            // Unlike the BDOT and GESUT helpers, this returns the EGB_IdentyfikatorIIP directly as
            // an IdentyfikatorIIP, without wrapping it in idIIP.
            return new EGB_IdentyfikatorIIP(EGB_NameSpace, featureId.Create(), DateTime.Now);
        }

        /// <summary>
        /// Identifier of an OT_NameSpace
        /// </summary>
        public static string OT_NameSpace
        {
            get
            {
                string result;
                // A missing key and an empty value are both replaced by the fallback prefix. A
                // configured value is used as is, with nothing trimmed or validated.
                if (!RenneVio_project.Settings.Namespaces.TryGetValue("BDOT500", out result) || string.IsNullOrEmpty(result))
                    result = "PL.PZGiK.0";

                // The suffix is always appended, so the setting holds only the prefix. A stored
                // value of "ABC" gives "ABC.BDOT500", and storing "ABC.BDOT500" would give
                // "ABC.BDOT500.BDOT500".
                return result + ".BDOT500";
            }
        }
        /// <summary>
        /// Identifier of an GESUT_NameSpace
        /// </summary>
        public static string GESUT_NameSpace {
            get
            {
                string result;
                // The settings key is "GESUT", separate from the "BDOT500" key, so each thematic
                // area can have its own prefix while sharing the same fallback.
                if (!RenneVio_project.Settings.Namespaces.TryGetValue("GESUT", out result) || string.IsNullOrEmpty(result))
                    result = "PL.PZGiK.0";

                // As with the BDOT namespace, the suffix is added even to a configured prefix.
                return result + ".GESUT";
            }
        }
        /// <summary>
        /// Identifier of an EGB_NameSpace
        /// </summary>
        public static string EGB_NameSpace
        {
            get
            {
                string result;
                // The lookup key is the all-capitals "EGIB", but the suffix appended below is
                // written "EGiB"; the two spellings are independent.
                if (!RenneVio_project.Settings.Namespaces.TryGetValue("EGIB", out result) || string.IsNullOrEmpty(result))
                    result = "PL.PZGiK.0";

                // For a missing or empty setting the result is "PL.PZGiK.0.EGiB".
                return result + ".EGiB";
            }
        }
    }
}
