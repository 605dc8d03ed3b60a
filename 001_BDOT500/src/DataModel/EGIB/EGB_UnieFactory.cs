/*
 * Wraps a link in a union object, choosing which slot of EGB_JednostkaRejestrowa or EGB_Podmiot to
 * fill from the feature's runtime type. Each call sets one slot, and unmatched types fall back to
 * the first slot.
 */
namespace BDOT500.DataModel.EGIB
{
    public static class EGB_UnieFactory
    {
        public static EGB_JednostkaRejestrowa JednostkaZObiektu(FeatureBase obiekt, Link link)
        {
            var egb_jednostka = new EGB_JednostkaRejestrowa();
            // Checks run in order, so a type that derives from more than one listed class takes
            // the first match. A null obiekt matches none and lands in JRG.
            if (obiekt is EGB_JednostkaRejestrowaGruntow)
                egb_jednostka.JRG = link;
            else if (obiekt is EGB_JednostkaRejestrowaLokali)
                egb_jednostka.JRL = link;
            else if (obiekt is EGB_JednostkaRejestrowaBudynkow)
                egb_jednostka.JRBudynkow = link;
            else
                egb_jednostka.JRG = link;
            return egb_jednostka;
        }

        public static EGB_Podmiot PodmiotZObiektu(FeatureBase obiekt, Link link)
        {
            var podmiot = new EGB_Podmiot();
            // Matching is ordered the same way, and null or any other type falls back to
            // osobaFizyczna.
            if (obiekt is EGB_OsobaFizyczna)
                podmiot.osobaFizyczna = link;
            else if (obiekt is EGB_Instytucja)
                podmiot.instytucja = link;
            else if (obiekt is EGB_Malzenstwo)
                podmiot.malzenstwo = link;
            else if (obiekt is EGB_PodmiotGrupowy)
                podmiot.podmiotGrupowy = link;
            else if (obiekt is EGB_WspolnotaGruntowa)
                podmiot.wspolnotaGruntowa = link;
            else
                podmiot.osobaFizyczna = link;
            return podmiot;
        }
    }
}
