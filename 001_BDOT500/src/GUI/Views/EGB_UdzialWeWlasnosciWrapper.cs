/*
 * Exposes an EGB_UdzialWeWlasnosci record to a property grid through pass-through properties that
 * read and write the record's fields directly. Edits in the grid therefore change the wrapped
 * record. The share numerator and denominator are nullable, so a share can be left without a
 * fraction. Linked register units and subjects use list converters and editors configured by
 * WyborObiektu. The IIP identifier is split into three properties. Reading them works with no
 * idIIP present. Writing any of them creates the identifier on demand through EnsureIdIIP.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GUI.Views
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_UdzialWeWlasnosciWrapper
    {
        /// <summary>
        /// Every property reads and writes through this field; the wrapper holds nothing else.
        /// </summary>
        private EGB_UdzialWeWlasnosci _udzial;

        public EGB_UdzialWeWlasnosciWrapper(EGB_UdzialWeWlasnosci udzial)
        {
            _udzial = udzial;
        }

        [Category("Udział we własności")]
        [DisplayName("Rodzaj prawa")]
        [Description("Rodzaj prawa (własność / władanie samoistne)")]
        public EGB_RodzajPrawa RodzajPrawa
        {
            get { return _udzial.rodzajPrawa; }
            set { _udzial.rodzajPrawa = value; }
        }

        [Category("Udział we własności")]
        [DisplayName("Licznik udziału")]
        [Description("Licznik ułamka określającego wartość udziału")]
        public int? Licznik
        {
            get { return _udzial.licznikUlamkaOkreslajacegoWartoscUdzialu; }
            set { _udzial.licznikUlamkaOkreslajacegoWartoscUdzialu = value; }
        }

        [Category("Udział we własności")]
        [DisplayName("Mianownik udziału")]
        [Description("Mianownik ułamka określającego wartość udziału")]
        public int? Mianownik
        {
            get { return _udzial.mianownikUlamkaOkreslajacegoWartoscUdzialu; }
            set { _udzial.mianownikUlamkaOkreslajacegoWartoscUdzialu = value; }
        }

        [Category("Powiązania")]
        [DisplayName("Przedmiot udziału")]
        [Description("Jednostki rejestrowe będące przedmiotem udziału")]
        [TypeConverter(typeof(JednostkaRejestrowaListConverter))]
        [Editor(typeof(JednostkaRejestrowaListEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [WyborObiektu(typeof(IEGB_JednostkaRejestrowa), nameof(EGB_JednostkaRejestrowa))]
        public List<EGB_JednostkaRejestrowa> PrzedmiotUdzialu
        {
            get { return _udzial.przedmiotUdzialuWlasnosci; }
            set { _udzial.przedmiotUdzialuWlasnosci = value; }
        }

        [Category("Powiązania")]
        [DisplayName("Podmiot udziału")]
        [Description("Podmioty będące podmiotem udziału")]
        [TypeConverter(typeof(PodmiotListConverter))]
        [Editor(typeof(PodmiotListEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [WyborObiektu(typeof(IEGB_Podmiot), nameof(EGB_Podmiot))]
        public List<EGB_Podmiot> PodmiotUdzialu
        {
            get { return _udzial.podmiotUdzialuWlasnosci; }
            set { _udzial.podmiotUdzialuWlasnosci = value; }
        }

        [Category("Identyfikator IIP")]
        [DisplayName("Przestrzeń nazw")]
        public string PrzestrzenNazw
        {
            // A missing identifier reads as an empty string and is left uncreated.
            get { return _udzial.idIIP != null ? _udzial.idIIP.przestrzenNazw : ""; }
            // EnsureIdIIP must run first so the assignment has an object to write to.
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
            // Falls back to DateTime.MinValue when there is no identifier.
            get { return _udzial.idIIP?.wersjaId ?? default(DateTime); }
            set { EnsureIdIIP(); _udzial.idIIP.wersjaId = value; }
        }

        /// <summary>
        /// Only fills a null idIIP, keeping values already set in the other identifier fields.
        /// </summary>
        private void EnsureIdIIP()
        {
            if (_udzial.idIIP == null)
                _udzial.idIIP = new EGB_IdentyfikatorIIP();
        }
    }
}
