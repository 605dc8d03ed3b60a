/*
 * Sport facility kinds with one-letter Znak codes; innyObiektSportowy, code "i", is the catch-all.
 */
namespace BDOT500.DataModel
{
    public enum OT_RodzajObiektuSport
    {
        [Znak("b")]
        basenOdkryty,
        [Znak("p")]
        placSportowy,
        [Znak("z")]
        placGierIZabaw,
        [Znak("w")]
        wyciagNarciarski,
        [Znak("i")]
        innyObiektSportowy,
    }
}
