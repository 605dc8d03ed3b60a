/*
 * Records an ownership share: its kind of right, its fraction, its acquisition date and a link to
 * a share in common property. Its register units and subjects are lists that start out empty.
 */
using System;
using System.Collections.Generic;

namespace BDOT500.DataModel.EGIB
{
    public class EGB_UdzialWeWlasnosci : EGB_OgolnyObiekt
    {
        public EGB_RodzajPrawa rodzajPrawa;

        /// <summary>
        /// Nullable, so a missing fraction stays distinct from 0; a quarter share would be 1 and 4.
        /// </summary>
        public int? licznikUlamkaOkreslajacegoWartoscUdzialu;

        public int? mianownikUlamkaOkreslajacegoWartoscUdzialu;

        public DateTime? dataNabycia;

        public Link udzialWNieruchomosciWspolnej;

        public List<EGB_JednostkaRejestrowa> przedmiotUdzialuWlasnosci = new List<EGB_JednostkaRejestrowa>();

        public List<EGB_Podmiot> podmiotUdzialuWlasnosci = new List<EGB_Podmiot>();
    }
}
