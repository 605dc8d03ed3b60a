/*
 * Shows an IdentyfikatorIIP's three parts as read-only grid properties and joins them into one
 * line of text. The optional callback given at construction is kept in _onUpdate.
 */
using BDOT500.DataModel;
using System;
using System.ComponentModel;

namespace BDOT500.GUI
{
    public class IdentyfikatorIIPWrapper
    {
        /// <summary>
        /// A public field that all three properties read through, so assigning a different
        /// identifier changes what they show.
        /// </summary>
        public IdentyfikatorIIP Identyfikator;
        private Action _onUpdate;

        public IdentyfikatorIIPWrapper(IdentyfikatorIIP identyfikator, Action onUpdate = null)
        {
            Identyfikator = identyfikator;
            _onUpdate = onUpdate;
        }

        [Category("Identyfikator")]
        [DisplayName("Lokalny ID")]
        [Description("Lokalny identyfikator obiektu")]
        public string LokalnyId => Identyfikator.lokalnyId;

        [Category("Identyfikator")]
        [DisplayName("Przestrzeń nazw")]
        [Description("Przestrzeń nazw identyfikatora")]
        public string PrzestrzenNazw => Identyfikator.przestrzenNazw;

        [Category("Identyfikator")]
        [DisplayName("Wersja ID")]
        [Description("Data wersji identyfikatora")]
        public DateTime WersjaId => Identyfikator.wersjaId;

        /// <summary>
        /// Joins the namespace, local id and version with underscores, formatting the date with
        /// DataFormatProvider.Format. For example, namespace "NS" and id "42" give "NS_42_"
        /// followed by the formatted date.
        /// </summary>
        public override string ToString()
        {
            string wersja = Identyfikator.wersjaId.ToString(DataModel.DataFormatProvider.Format);
            return Identyfikator.przestrzenNazw + "_" + Identyfikator.lokalnyId + "_" + wersja;
        }
    }
}
