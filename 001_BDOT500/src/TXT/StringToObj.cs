/*
 * Builds a feature object directly from an object code and a geometry. Each recognised code
 * selects a feature class and, where the class takes one, a kind enum value; any other code
 * returns null. The OT and GES classes take the kind first and the geometry second, while the two
 * EGB classes take the geometry first. Unlike EGB_FeatureDataGenerator.Create, this sets no start
 * times or identifiers.
 */
namespace BDOT500.TXT
{
    using BDOT500.DataModel;
    using BDOT500.DataModel.EGIB;
    using BDOT500.DataModel.Geometry;
    using BDOT500.DataModel.GESUT;

    internal class StringToObj
    {
        public static FeatureBase Get(string code, GeometryBase geom)
        {
            // Codes are matched exactly and case-sensitively, so "otzl" or a code with trailing
            // spaces gives null.
            switch (code)
            {
                // The three OTZ codes share OT_ZagospodarowanieTerenu and differ only in the
                // OT_RodzajZagospod value.
                case "OTZL":
                    return new OT_ZagospodarowanieTerenu(OT_RodzajZagospod.drzewoLisciaste, geom);

                case "OTZG":
                    return new OT_ZagospodarowanieTerenu(OT_RodzajZagospod.drzewoIglaste, geom);

                case "OTZI":
                    return new OT_ZagospodarowanieTerenu(OT_RodzajZagospod.inneZagospodarowanie, geom);

                // OTBO uses the OT_ class, while EGBO further down uses the EGB_ class with the
                // podpora kind.
                case "OTBO":
                    return new OT_ObiektTrwaleZwiazanyZBudynkami(OT_RodzajObiektuZwiazanegoZBudynkiem.podporaZwiazanaZBudynkiem, geom);

                // OTDD to OTDP all build OT_Budowle and differ only in the OT_RodzajBudowli value,
                // which follows the code's last letter.
                case "OTDD":
                    return new OT_Budowle(OT_RodzajBudowli.podpora, geom);

                case "OTDF":
                    return new OT_Budowle(OT_RodzajBudowli.figuraKrzyz, geom);

                case "OTDT":
                    return new OT_Budowle(OT_RodzajBudowli.fontanna, geom);

                case "OTDP":
                    return new OT_Budowle(OT_RodzajBudowli.pomnik, geom);

                case "OTWI":
                    return new OT_Wody(OT_RodzajWody.innyObiekt, geom);

                // A spot height takes its height from the Z column (0 in the modes without one).
                case "OTRN":
                    // The direct cast throws InvalidCastException unless geom is a Point, and a
                    // null geom fails when Geometry is accessed.
                    return new OT_Rzedna(OT_RodzajRzednej.rzednaNaturalna, geom) { rzedna = ((Point)geom).Geometry.Z };

                // Same as OTRN except for the OT_RodzajRzednej value.
                case "OTRS":
                    return new OT_Rzedna(OT_RodzajRzednej.rzednaSztuczna, geom) { rzedna = ((Point)geom).Geometry.Z };

                // Each SU prefix group maps to one GES_ class, and the fourth letter chooses its
                // kind value; SUWU, SUEU, SUGU, SUCU, SUTU and SUSU each select
                // urzadzenieTechniczne in their own enum.
                case "SUWH":
                    return new GES_UrzadzeniaSiecWodociagowa(GES_RodzajUrzadzWod.hydrant, geom);

                case "SUWD":
                    return new GES_UrzadzeniaSiecWodociagowa(GES_RodzajUrzadzWod.zdrojUliczny, geom);

                case "SUWS":
                    return new GES_UrzadzeniaSiecWodociagowa(GES_RodzajUrzadzWod.studniaZwykla, geom);

                case "SUWG":
                    return new GES_UrzadzeniaSiecWodociagowa(GES_RodzajUrzadzWod.studniaGlebinowa, geom);

                case "SUWW":
                    return new GES_UrzadzeniaSiecWodociagowa(GES_RodzajUrzadzWod.zasuwaZawor, geom);

                case "SUWU":
                    return new GES_UrzadzeniaSiecWodociagowa(GES_RodzajUrzadzWod.urzadzenieTechniczne, geom);

                // SUKW shares the name zasuwaZawor with SUWW, SUGW and SUCW, but each of these
                // values belongs to a different enum type.
                case "SUKW":
                    return new GES_UrzadzeniaSiecKanalizacyjna(GES_RodzajUrzadzKanal.zasuwaZawor, geom);

                case "SUKE":
                    return new GES_UrzadzeniaSiecKanalizacyjna(GES_RodzajUrzadzKanal.wylotKanalu, geom);

                case "SUKS":
                    return new GES_UrzadzeniaSiecKanalizacyjna(GES_RodzajUrzadzKanal.studniaKanalizacyjna, geom);

                case "SUKM":
                    return new GES_UrzadzeniaSiecKanalizacyjna(GES_RodzajUrzadzKanal.osadnikSzambo, geom);

                case "SUEO":
                    return new GES_UrzadzeniaSiecElektroenergetyczna(GES_RodzajUrzadzElektr.latarnia, geom);

                case "SUEM":
                    return new GES_UrzadzeniaSiecElektroenergetyczna(GES_RodzajUrzadzElektr.masztOswietleniowy, geom);

                case "SUEA":
                    return new GES_UrzadzeniaSiecElektroenergetyczna(GES_RodzajUrzadzElektr.turbinaWiatrowa, geom);

                case "SUET":
                    return new GES_UrzadzeniaSiecElektroenergetyczna(GES_RodzajUrzadzElektr.stacjaTransformatorowa, geom);

                case "SUEL":
                    return new GES_UrzadzeniaSiecElektroenergetyczna(GES_RodzajUrzadzElektr.stacjaLadowaniaPojazdowElektr, geom);

                case "SUES":
                    return new GES_UrzadzeniaSiecElektroenergetyczna(GES_RodzajUrzadzElektr.szafaElektroenergetycznaKontener, geom);

                case "SUEU":
                    return new GES_UrzadzeniaSiecElektroenergetyczna(GES_RodzajUrzadzElektr.urzadzenieTechniczne, geom);

                case "SUGW":
                    return new GES_UrzadzeniaSiecGazowa(GES_RodzajUrzadzGaz.zasuwaZawor, geom);

                case "SUGU":
                    return new GES_UrzadzeniaSiecGazowa(GES_RodzajUrzadzGaz.urzadzenieTechniczne, geom);

                case "SUGS":
                    return new GES_UrzadzeniaSiecGazowa(GES_RodzajUrzadzGaz.szafaGazowaKontener, geom);

                case "SUCW":
                    return new GES_UrzadzeniaSiecCieplownicza(GES_RodzajUrzadzCiepl.zasuwaZawor, geom);

                case "SUCU":
                    return new GES_UrzadzeniaSiecCieplownicza(GES_RodzajUrzadzCiepl.urzadzenieTechniczne, geom);

                case "SUTK":
                    return new GES_UrzadzeniaSiecTelekomunikacyjna(GES_RodzajUrzadzTelekom.slupekTelekomunikacyjny, geom);

                case "SUTU":
                    return new GES_UrzadzeniaSiecTelekomunikacyjna(GES_RodzajUrzadzTelekom.urzadzenieTechniczne, geom);

                case "SUTS":
                    return new GES_UrzadzeniaSiecTelekomunikacyjna(GES_RodzajUrzadzTelekom.szafaTelekomunikacyjnaKontener, geom);

                case "SUTW":
                    return new GES_UrzadzeniaSiecTelekomunikacyjna(GES_RodzajUrzadzTelekom.wiezaTelekomunikacyjna, geom);

                case "SUSU":
                    return new GES_UrzadzeniaTechniczneSieciSpecjalnej(GES_RodzajUrzadzSpecj.urzadzenieTechniczne, geom);

                // SUNU is the only GES code built from the geometry alone, with no kind argument.
                case "SUNU":
                    return new GES_UrzadzenieNiezidentyfikowane(geom);

                // The SUP codes go to GES_InneUrzadzeniaTowarzyszace, each with its own
                // GES_RodzajInneUrzadzTow value.
                case "SUPP":
                    return new GES_InneUrzadzeniaTowarzyszace(GES_RodzajInneUrzadzTow.slupPrzewNapowietrznych, geom);

                case "SUPY":
                    return new GES_InneUrzadzeniaTowarzyszace(GES_RodzajInneUrzadzTow.slupTrakcyjny, geom);

                case "SUPN":
                    return new GES_InneUrzadzeniaTowarzyszace(GES_RodzajInneUrzadzTow.podporaPrzewodow, geom);

                // Only these two EGB codes are handled here; every other EGiB code returns null
                // from this method, even though EGB_FeatureDataGenerator handles it.
                case "EGPG":
                    return new EGB_PunktGraniczny(geom);

                // Matches EGB_FeatureDataGenerator's EGBO branch in class and kind, but the object
                // comes back without start times or an identifier.
                case "EGBO":
                    return new EGB_ObiektTrwaleZwiazanyZBudynkiem(geom, EGB_RodzajObiektuZwiazanegoZBudynkiem.podpora);
            }

            // Reached for every unrecognised code, including null, since a switch on a null string
            // matches no case.
            return null;
        }
    }
}
