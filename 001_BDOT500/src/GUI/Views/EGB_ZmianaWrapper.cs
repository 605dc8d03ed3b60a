/*
 * Lets a property grid edit an EGB_Zmiana change record through properties that pass straight
 * through to the record's fields. It covers the change number and description, the object end
 * date, and the acceptance and notification dates. It also covers links to technical operations
 * and the documents collection. Date properties open NullableDateTimeEditor as a modal picker. The
 * IIP identifier is split into three fields that read safely when idIIP is absent. Writing any of
 * them creates the identifier through EnsureIdIIP before assigning.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GUI.Views
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_ZmianaWrapper
    {
        /// <summary>
        /// Every property reads from and writes to this record; the wrapper has no other state.
        /// </summary>
        private EGB_Zmiana _zmiana;

        public EGB_ZmianaWrapper(EGB_Zmiana zmiana)
        {
            _zmiana = zmiana;
        }

        [Category("Zmiana")]
        [DisplayName("Numer zmiany")]
        [Description("Numer zmiany")]
        public string NrZmiany
        {
            get { return _zmiana.nrZmiany; }
            set { _zmiana.nrZmiany = value; }
        }

        [Category("Zmiana")]
        [DisplayName("Opis zmiany")]
        [Description("Opis zmiany")]
        public string OpisZmiany
        {
            get { return _zmiana.opisZmiany; }
            set { _zmiana.opisZmiany = value; }
        }

        [Category("Zmiana")]
        [DisplayName("Koniec obiektu")]
        [Description("Data zakończenia obiektu")]
        [Editor(typeof(NullableDateTimeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public DateTime? KoniecObiektu
        {
            get { return _zmiana.koniecObiekt; }
            set { _zmiana.koniecObiekt = value; }
        }

        [Category("Powiązania")]
        [DisplayName("Operaty")]
        [Description("Operaty techniczne stanowiące podstawę zmiany")]
        [TypeConverter(typeof(FeatureListConverter))]
        [Editor(typeof(LinkListEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [WyborObiektu(typeof(EGB_OperatTechniczny), nameof(EGB_OperatTechniczny))]
        public List<Link> Operaty
        {
            get { return _zmiana.operat1; }
            set { _zmiana.operat1 = value; }
        }

        [Category("Powiązania")]
        [DisplayName("Dokumenty")]
        [Description("Dokumenty powiązane ze zmianą")]
        [TypeConverter(typeof(FeatureListConverter))]
        [Editor(typeof(FeatureListEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [WyborObiektu(typeof(EGB_Dokument), nameof(EGB_Dokument))]
        public EGB_Dokumenty Dokumenty
        {
            get { return _zmiana.dokument1; }
            set { _zmiana.dokument1 = value; }
        }

        [Category("Zmiana")]
        [DisplayName("Data przyjęcia zgłoszenia")]
        [Description("Data przyjęcia zgłoszenia zmiany")]
        [Editor(typeof(NullableDateTimeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public DateTime DataPrzyjeciaZgloszeniaZmiany
        {
            get { return _zmiana.dataPrzyjeciaZgloszeniaZmiany; }
            set { _zmiana.dataPrzyjeciaZgloszeniaZmiany = value; }
        }

        [Category("Zmiana")]
        [DisplayName("Data akceptacji")]
        [Description("Data akceptacji zmiany")]
        [Editor(typeof(NullableDateTimeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public DateTime DataAkceptacjiZmiany
        {
            get { return _zmiana.dataAkceptacjiZmiany; }
            set { _zmiana.dataAkceptacjiZmiany = value; }
        }

        [Category("Identyfikator IIP")]
        [DisplayName("Przestrzeń nazw")]
        [Description("Przestrzeń nazw identyfikatora IIP")]
        public string PrzestrzenNazw
        {
            // Reads as an empty string without creating the identifier when idIIP is null.
            get { return _zmiana.idIIP != null ? _zmiana.idIIP.przestrzenNazw : ""; }
            // The identifier is created first so the assignment does not hit a null reference.
            set { EnsureIdIIP(); _zmiana.idIIP.przestrzenNazw = value; }
        }

        [Category("Identyfikator IIP")]
        [DisplayName("Lokalny ID")]
        [Description("Lokalny identyfikator obiektu")]
        public string LokalnyId
        {
            get { return _zmiana.idIIP != null ? _zmiana.idIIP.lokalnyId : ""; }
            set { EnsureIdIIP(); _zmiana.idIIP.lokalnyId = value; }
        }

        [Category("Identyfikator IIP")]
        [DisplayName("Wersja")]
        [Description("Data wersji identyfikatora IIP")]
        [Editor(typeof(NullableDateTimeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public DateTime WersjaId
        {
            // Gives DateTime.MinValue when the identifier is missing.
            get { return _zmiana.idIIP?.wersjaId ?? default(DateTime); }
            set { EnsureIdIIP(); _zmiana.idIIP.wersjaId = value; }
        }

        /// <summary>
        /// Creates idIIP only if absent, preserving the other identifier fields already set.
        /// </summary>
        private void EnsureIdIIP()
        {
            if (_zmiana.idIIP == null)
                _zmiana.idIIP = new EGB_IdentyfikatorIIP();
        }
    }
}
