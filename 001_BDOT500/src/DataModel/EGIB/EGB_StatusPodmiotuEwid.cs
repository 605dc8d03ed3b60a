/*
 * Status codes of registered subjects with explicit numbers that are not contiguous, so each value
 * must be kept exactly as written rather than derived from its position.
 */
namespace BDOT500.DataModel.EGIB
{
    public enum EGB_StatusPodmiotuEwid
    {
        /// <summary>
        /// Code 2 has no member; numbering resumes at 3.
        /// </summary>
        osobaFizyczna = 1,
        skarbPanstwa = 3,
        gminaLubZwiazekMiedzygminny = 4,
        solectwo = 5,
        panstwowaOsobaPrawnaLubJednoosobowaSpolkaSkarbuPanstwa = 6,
        panstwoweGospodarstwoLesneLasyPanstwowe = 7,
        krajowyOsrodekWsparciaRolnictwa = 8,
        agencjaMieniaWojskowego = 9,
        /// <summary>
        /// Code 10 is skipped between agencjaMieniaWojskowego and this member.
        /// </summary>
        panstwowaJednostkaOrganizacyjnaBezOsobowosciPrawnej = 11,
        gminnaJednostkaOrganizacyjnaBezOsobowosciPrawnej = 12,
        powiatowaJednostkaOrganizacyjnaBezOsobowosciPrawnej = 13,
        wojewodzkaJednostkaOrganizacyjnaBezOsobowosciPrawnej = 14,
        gminnaOsobaPrawnaLubJednoosobowaSpolkaGminy = 15,
        powiatowaOsobaPrawnaLubJednoosobowaSpolkaPowiatu = 16,
        wojewodzkaOsobaPrawnaLubJednoosobowaSpolkaWojewodztwa = 17,
        /// <summary>
        /// Codes 18 to 22 are unused; numbering starts again at 23 here.
        /// </summary>
        spoldzielniaMieszkaniowa = 23,
        spoldzielniaLubZwiazekSpoldzielni = 24,
        kosciolyLubZwiazkiWyznaniowe = 25,
        spolkaHandlowaNieBedacaCudzoziemcem = 26,
        spolkaHandlowaBedacaCudzoziemcem = 27,
        osobaPrawnaInnaNizSpolkaHandlowaBedacaCudzoziemcem = 28,
        partiaPolityczna = 29,
        stowarzyszenie = 30,
        jednOrganizacyjnaNieBedacaOsobaPrawnaZeZdolnosciaPrawna = 31,
        podmiotyPozostajaceWeWspolwlasnosciLacznej = 32,
        spolkaCywilna = 33,
        malzenstwoObywateliPolskich = 34,
        malzenstwoObywatelaPolskiICudzoziemca = 35,
        wojewodztwo = 36,
        powiat = 37,
        spoldzielniaRolnicza = 38,
        /// <summary>
        /// Code 39 is skipped, so this member is 40.
        /// </summary>
        wlascicielNieustalony = 40,
        wspolnotaGruntowa = 41,
        ministerGospodarkiMorskiej = 42,
        panstwoweGospodarstwoWodneWodyPolskie = 43,
        generalnaDyrekcjaDrogKrajowychIAutostrad = 44,
        parkNarodowy = 45,
        marszalekWojewodztwa = 46,
        /// <summary>
        /// inne is the highest code, 47; casting an unused number such as 2, 10 or 39 gives a value
        /// that Enum.IsDefined reports as undefined.
        /// </summary>
        inne = 47
    }
}
