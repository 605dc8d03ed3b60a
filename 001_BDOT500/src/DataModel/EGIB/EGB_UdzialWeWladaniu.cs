/*
 * Records a share in possession: its kind, its value as a numerator over a denominator, and the
 * date it began. Its register units and subjects are lists that start out empty.
 */
using System;
using System.Collections.Generic;

namespace BDOT500.DataModel.EGIB
{
    public class EGB_UdzialWeWladaniu : EGB_OgolnyObiekt
    {
        public EGB_RodzajWladania rodzajWladania;

        /// <summary>
        /// For example, a half share is stored as 1 and 2; both default to 0.
        /// </summary>
        public int licznikUlamkaOkreslajacegoWartoscUdzialu;

        public int mianownikUlamkaOkreslajacegoWartoscUdzialu;

        public DateTime? DataWejsciaWPosiadanie;

        public List<EGB_JednostkaRejestrowa> przedmiotUdzialuWladania = new List<EGB_JednostkaRejestrowa>();

        public List<EGB_Podmiot> podmiotUdzialuWeWladaniu = new List<EGB_Podmiot>();
    }
}
