/*
 * Land cover kinds with distinct one-letter Znak codes and values 0 to 6; drzewoLisciaste uses "l"
 * and drzewoIglaste uses "g".
 */
namespace BDOT500.DataModel
{
    public enum OT_RodzajZagospod
    {
        [Znak("z")]
        terenZalesiony,
        [Znak("k")]
        zadrzewienieZakrzewienie,
        [Znak("c")]
        cmentarz,
        [Znak("t")]
        trawnik,
        [Znak("l")]
        drzewoLisciaste,
        [Znak("g")]
        drzewoIglaste,
        [Znak("i")]
        inneZagospodarowanie,
    }
}
