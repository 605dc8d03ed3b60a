/*
 * Unit types with three-letter uppercase Znak codes; the member names Państwo and Województwo
 * contain Polish letters.
 */
namespace BDOT500.DataModel.PRG
{
    public enum PRG_TypJednostki
    {
        [Znak("PAN")]
        Państwo,
        [Znak("WOJ")]
        Województwo,
        [Znak("POW")]
        Powiat,
        [Znak("GMI")]
        Gmina,
        [Znak("OBR")]
        ObrebEwidencyjny,
        [Znak("JEW")]
        JednostkaEwidencyjna
    }
}
