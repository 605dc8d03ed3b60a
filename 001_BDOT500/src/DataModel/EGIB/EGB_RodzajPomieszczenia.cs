/*
 * Room kinds with explicit codes 1 to 6; inne is the catch-all with code 6.
 */
namespace BDOT500.DataModel.EGIB
{
    public enum EGB_RodzajPomieszczenia
    {
        piwnica = 1,
        garaz = 2,
        miejscePostojoweWGarazu = 3,
        strych = 4,
        komorka = 5,
        inne = 6,
    }
}
