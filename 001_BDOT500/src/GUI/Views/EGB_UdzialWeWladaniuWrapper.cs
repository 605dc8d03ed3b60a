/*
 * Lets a property grid edit an EGB_UdzialWeWladaniu record: it holds the record and forwards every
 * property get and set to the record's fields, so changes made in the grid land on the record.
 * Attributes group the properties into categories and attach the converters, list editors and
 * WyborObiektu selection settings used for the linked register units and subjects. The three IIP
 * identifier properties each map to a field of idIIP. Reading them works when idIIP is missing,
 * giving an empty string or default DateTime. Writing any of them first creates the identifier
 * through EnsureIdIIP.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// ExpandableObjectConverter lets a grid show an instance as a nested, expandable entry instead
    /// of a single text value.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_UdzialWeWladaniuWrapper
    {
        /// <summary>
        /// The one source of data for every property below; the wrapper keeps no state of its own.
        /// </summary>
        private EGB_UdzialWeWladaniu _udzial;

        public EGB_UdzialWeWladaniuWrapper(EGB_UdzialWeWladaniu udzial)
        {
            _udzial = udzial;
        }

        [Category("Udział we władaniu")]
        [DisplayName("Rodzaj władania")]
        [Description("Rodzaj władania")]
        public EGB_RodzajWladania RodzajWladania
        {
            get { return _udzial.rodzajWladania; }
            set { _udzial.rodzajWladania = value; }
        }

        [Category("Udział we władaniu")]
        [DisplayName("Licznik udziału")]
        [Description("Licznik ułamka określającego wartość udziału")]
        public int Licznik
        {
            get { return _udzial.licznikUlamkaOkreslajacegoWartoscUdzialu; }
            set { _udzial.licznikUlamkaOkreslajacegoWartoscUdzialu = value; }
        }

        [Category("Udział we władaniu")]
        [DisplayName("Mianownik udziału")]
        [Description("Mianownik ułamka określającego wartość udziału")]
        public int Mianownik
        {
            get { return _udzial.mianownikUlamkaOkreslajacegoWartoscUdzialu; }
            set { _udzial.mianownikUlamkaOkreslajacegoWartoscUdzialu = value; }
        }

        /// <summary>
        /// The list itself is handed to the editor, so adding or removing entries there changes the
        /// record's list.
        /// </summary>
        [Category("Powiązania")]
        [DisplayName("Przedmiot udziału")]
        [Description("Jednostki rejestrowe będące przedmiotem udziału")]
        [TypeConverter(typeof(JednostkaRejestrowaListConverter))]
        [Editor(typeof(JednostkaRejestrowaListEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [WyborObiektu(typeof(IEGB_JednostkaRejestrowa), nameof(EGB_JednostkaRejestrowa))]
        public List<EGB_JednostkaRejestrowa> PrzedmiotUdzialu
        {
            get { return _udzial.przedmiotUdzialuWladania; }
            set { _udzial.przedmiotUdzialuWladania = value; }
        }

        [Category("Powiązania")]
        [DisplayName("Podmiot udziału")]
        [Description("Podmioty będące podmiotem udziału")]
        [TypeConverter(typeof(PodmiotListConverter))]
        [Editor(typeof(PodmiotListEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [WyborObiektu(typeof(IEGB_Podmiot), nameof(EGB_Podmiot))]
        public List<EGB_Podmiot> PodmiotUdzialu
        {
            get { return _udzial.podmiotUdzialuWeWladaniu; }
            set { _udzial.podmiotUdzialuWeWladaniu = value; }
        }

        [Category("Identyfikator IIP")]
        [DisplayName("Przestrzeń nazw")]
        public string PrzestrzenNazw
        {
            // An absent identifier reads as an empty string without creating one, so merely
            // showing the grid does not add an idIIP.
            get { return _udzial.idIIP != null ? _udzial.idIIP.przestrzenNazw : ""; }
            // The identifier is created before the field is assigned, because otherwise the
            // assignment would hit a null idIIP.
            set { EnsureIdIIP(); _udzial.idIIP.przestrzenNazw = value; }
        }

        [Category("Identyfikator IIP")]
        [DisplayName("Lokalny ID")]
        public string LokalnyId
        {
            get { return _udzial.idIIP != null ? _udzial.idIIP.lokalnyId : ""; }
            set { EnsureIdIIP(); _udzial.idIIP.lokalnyId = value; }
        }

        [Category("Identyfikator IIP")]
        [DisplayName("Wersja")]
        public DateTime WersjaId
        {
            // With no identifier this yields DateTime.MinValue (0001-01-01 00:00).
            get { return _udzial.idIIP?.wersjaId ?? default(DateTime); }
            set { EnsureIdIIP(); _udzial.idIIP.wersjaId = value; }
        }

        /// <summary>
        /// Creates the identifier only when it is null, so setting one IIP field never wipes the
        /// other two.
        /// </summary>
        private void EnsureIdIIP()
        {
            if (_udzial.idIIP == null)
                _udzial.idIIP = new EGB_IdentyfikatorIIP();
        }
    }
}
