/*
 * Building kinds with one-letter Znak codes and values 0 to 9 by order.
 */
namespace BDOT500.DataModel
{
    public enum RodzajWgKST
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
        /// <summary>
        /// This member is last, with code "i"; like "g" for the ProdukcyjnyUslugowyIGospodarczy
        /// member, its code is not its initial.
        /// </summary>
        [Znak("i")]
        BudynekNiemieszkalny,
    }
}
