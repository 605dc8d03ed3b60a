/*
 * Holds a group subject's names, REGON, status and seat address. Its member institutions, persons
 * and marriages are lists of links that start out empty.
 */
using System.Collections.Generic;

namespace BDOT500.DataModel.EGIB
{
    public class EGB_PodmiotGrupowy : EGB_OgolnyObiekt, IEGB_Podmiot
    {
        public string nazwaPelna;

        public string nazwaSkrocona;

        public string regon;

        public EGB_StatusPodmiotuEwid status;

        public Link adresSiedziby;

        public List<Link> instytucja = new List<Link>();

        public List<Link> osobaFizyczna4 = new List<Link>();

        public List<Link> malzenstwo3 = new List<Link>();
    }
}
