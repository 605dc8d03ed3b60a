
/*
 * Lists building kinds by the KST classification for the topographic object model, using
 * lower-case member names and attaching the same one-letter Znak codes as the register enum to the
 * corresponding kinds.
 */
namespace BDOT500.DataModel
{
    public enum OT_RodzajWgKST
    {
        [Znak("m")]
        mieszkalny,
        [Znak("g")]
        produkcyjnyUslugowyIGospodarczy,
        [Znak("t")]
        transportuILacznosci,
        [Znak("k")]
        oswiatyNaukiIKulturyOrazSportu,
        [Znak("z")]
        szpitalaIInneBudynkiOpiekiZdrowotnej,
        [Znak("b")]
        biurowy,
        [Znak("h")]
        handlowoUslugowy,
        [Znak("p")]
        przemyslowy,
        [Znak("s")]
        zbiornikSilosIBudynekMagazynowy,
        [Znak("i")]
        budynekNiemieszkalny
    };
}
