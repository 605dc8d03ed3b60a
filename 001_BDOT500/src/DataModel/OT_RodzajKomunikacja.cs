/*
 * Transport feature kinds: 18 members with distinct single-letter Znak codes and implicit values 0
 * to 17.
 */
namespace BDOT500.DataModel
{
    public enum OT_RodzajKomunikacja
    {
        [Znak("j")]
        jezdnia,
        [Znak("k")]
        kraweznik,
        [Znak("c")]
        chodnik,
        [Znak("g")]
        drogaRowerow,
        [Znak("u")]
        obszarUtwardzony,
        [Znak("r")]
        rowPrzydrozny,
        [Znak("s")]
        schodyWCiaguKomunikacyjnym,
        [Znak("m")]
        most,
        [Znak("z")]
        przepust,
        [Znak("w")]
        wiadukt,
        [Znak("e")]
        estakada,
        [Znak("b")]
        barieraOchronna,
        /// <summary>
        /// Codes do not always match initials; ekranAkustyczny is "y" and peron is "n", so a code
        /// cannot be derived from the name.
        /// </summary>
        [Znak("y")]
        ekranAkustyczny,
        [Znak("t")]
        tor,
        [Znak("n")]
        peron,
        [Znak("a")]
        rampa,
        [Znak("l")]
        kolejLinowa,
        [Znak("i")]
        innyObiektKomunikacyjny,
    }
}
