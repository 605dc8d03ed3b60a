/*
 * Two members, Ulica 0 and Plac 1; the default is Ulica.
 */
namespace BDOT500.DataModel.PRG
{
    public enum PRG_TypUlicyPlacu
    {
        Ulica,
        Plac
    }
}
