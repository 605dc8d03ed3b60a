/*
 * Describes a register change with its IIP identifier, its lifetime and its accept and filing
 * dates, along with its number, description, linked operats and documents. Its own validation
 * replaces the inherited one.
 */
using System;
using System.Collections.Generic;

namespace BDOT500.DataModel.EGIB
{
    public class EGB_Zmiana : FeatureBase, IEGIB_Feature
    {
        public EGB_IdentyfikatorIIP idIIP { get; set; }

        public DateTime startObiekt { get; set; }

        public DateTime? koniecObiekt { get; set; }

        public DateTime dataAkceptacjiZmiany { get; set; }

        public DateTime dataPrzyjeciaZgloszeniaZmiany { get; set; }

        public string nrZmiany { get; set; }

        public string opisZmiany { get; set; }

        /// <summary>
        /// Starts out null until it is assigned.
        /// </summary>
        public List<Link> operat1 { get; set; }

        public EGB_Dokumenty dokument1 { get; set; }

        /// <summary>
        /// Does not call the base check; it only needs idIIP, a non-empty number and a non-empty
        /// description, and it leaves the dates unchecked.
        /// </summary>
        public override bool isValid()
        {
            if (this.idIIP == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(nrZmiany))
            {
                return false;
            }
            if (string.IsNullOrEmpty(opisZmiany))
            {
                return false;
            }
            return true;
        }
    }
}
