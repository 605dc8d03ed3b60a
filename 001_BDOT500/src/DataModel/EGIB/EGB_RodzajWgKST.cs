/*
 * Lists building kinds by the KST classification for the land and building register model, each
 * tagged through ZnakAttribute with a one-letter code used for conversion to and from text.
 */
namespace BDOT500.DataModel.EGIB
{
    public enum EGB_RodzajWgKST
    {
        [Znak("m")]
        Mieszkalny,
        [Znak("g")]
        ProdukcyjnyUslugowyIGospodarczy,
        [Znak("t")]
        TransportuILacznosci,
        [Znak("k")]
        OswiatyNaukiIKulturyOrazSportu,
        [Znak("z")]
        SzpitalaIInneBudynkiOpiekiZdrowotnej,
        [Znak("b")]
        Biurowy,
        [Znak("h")]
        HandlowoUslugowy,
        [Znak("p")]
        Przemyslowy,
        [Znak("s")]
        ZbiornikSilosIBudynekMagazynowy,
        [Znak("i")]
        BudynekNiemieszkalny
    }
}
