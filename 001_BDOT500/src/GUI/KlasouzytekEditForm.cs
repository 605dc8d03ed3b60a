/*
 * Modal dialog that edits a land-use class record: a required OFU code, optional OZU and OZK
 * codes, and an area. The constructor remembers the source area's unit, builds the controls, and
 * fills the three lists from their enums. It then selects the source's values, or the first
 * entries for a new record. OnOk validates the OFU choice and builds a new EGB_Klasouzytek into
 * Result instead of changing the source, so Result stays null when the dialog is cancelled. Each
 * list entry pairs an enum value, or null for "(brak)", with its display text.
 */
using System;
using System.Windows.Forms;
using BDOT500.DataModel.EGIB;
using BDOT500.GUI.Views;

namespace BDOT500.GUI
{
    /// <summary>
    /// Formularz edycji klasoużytku (EGB_Klasouzytek).
    /// Umożliwia ustawienie atrybutów: OFU, OZU, OZK oraz powierzchnia.
    /// </summary>
    public class KlasouzytekEditForm : Form
    {
        // Domyślna jednostka powierzchni
        private const string DOMYSLNA_JEDNOSTKA_POW = "m2";

        // Kontrolki
        private ComboBox _cmbOFU;
        private ComboBox _cmbOZU;
        private ComboBox _cmbOZK;
        private NumericUpDown _numPow;
        private Button _btnOk;
        private Button _btnAnuluj;

        // Jednostka UOM wczytanego obiektu (jeśli istnieje). Puste obiekty używają m2.
        private readonly string _uomZrodlowy;

        // Wynik edycji - nowy obiekt EGB_Klasouzytek. Null, jeśli anulowano.
        public EGB_Klasouzytek Result { get; private set; }

        /// <summary>
        /// Inicjalizuje formularz.
        /// </summary>
        /// <param name="zrodlo">Obiekt źródłowy albo null dla nowego klasoużytku.</param>
        public KlasouzytekEditForm(EGB_Klasouzytek zrodlo)
        {
            // Only the unit is kept here, and the area value is read later in WypelnijZeZrodla.
            // This is null with no source or no area, and OnOk then falls back to m2.
            _uomZrodlowy = zrodlo != null && zrodlo.powierzchnia != null ? zrodlo.powierzchnia.uom : null;
            // The order is required: lists need their controls to exist, and a value can only be
            // selected once the lists are filled.
            InitializeControls();
            WypelnijListy();
            WypelnijZeZrodla(zrodlo);
        }

        private void InitializeControls()
        {
            Text = "Klasoużytek";
            Size = new System.Drawing.Size(360, 290);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            Shown += (s, e) => Icon = Properties.Resources.Logo;

            var lblOFU = new Label { Text = "Oznaczenie funkcji użytkowej (OFU):", Left = 12, Top = 10, Width = 320 };
            _cmbOFU = new ComboBox
            {
                Left = 12,
                Top = 33,
                Width = 320,
                DropDownStyle = ComboBoxStyle.DropDownList,
            };

            var lblOZU = new Label { Text = "Oznaczenie zasadnicze użytku (OZU):", Left = 12, Top = 60, Width = 320 };
            _cmbOZU = new ComboBox
            {
                Left = 12,
                Top = 83,
                Width = 320,
                DropDownStyle = ComboBoxStyle.DropDownList,
            };

            var lblOZK = new Label { Text = "Oznaczenie klasy bonitacyjnej (OZK):", Left = 12, Top = 110, Width = 320 };
            _cmbOZK = new ComboBox
            {
                Left = 12,
                Top = 133,
                Width = 320,
                DropDownStyle = ComboBoxStyle.DropDownList,
            };

            var lblPow = new Label { Text = "Powierzchnia (m²):", Left = 12, Top = 160, Width = 320 };
            // Allows 0 to 1,000,000,000 with three decimals. Setting Value outside this range
            // throws, so UstawPowierzchnie clamps source areas into it first.
            _numPow = new NumericUpDown
            {
                Left = 12,
                Top = 183,
                Width = 320,
                Minimum = 0,
                Maximum = 1000000000,
                DecimalPlaces = 3,
                Increment = 0.1M,
                ThousandsSeparator = true,
            };

            // Wymuszenie wyświetlenia kontrolek na wierzchu
            _cmbOFU.BringToFront();
            _cmbOZU.BringToFront();
            _cmbOZK.BringToFront();
            _numPow.BringToFront();

            _btnOk = new Button
            {
                Text = "OK",
                Left = 176,
                Top = 220,
                Width = 75,
                DialogResult = DialogResult.OK,
            };
            _btnAnuluj = new Button
            {
                Text = "Anuluj",
                Left = 257,
                Top = 220,
                Width = 75,
                DialogResult = DialogResult.Cancel,
            };
            // The button's DialogResult.OK would close the form after this handler, so OnOk sets
            // None on failed validation to keep it open.
            _btnOk.Click += OnOk;

            // Cancel has no handler, so closing through it leaves Result null.
            Controls.AddRange(new Control[] { lblOFU, _cmbOFU, lblOZU, _cmbOZU, lblOZK, _cmbOZK, lblPow, _numPow, _btnOk, _btnAnuluj });
            AcceptButton = _btnOk;
            CancelButton = _btnAnuluj;
        }

        private void WypelnijListy()
        {
            _cmbOFU.Items.Clear();
            // OFU is required, so this list gets no "(brak)" entry. Enum.GetValues orders entries
            // by underlying value.
            foreach (EGB_OFU ofu in Enum.GetValues(typeof(EGB_OFU)))
            {
                _cmbOFU.Items.Add(new OpcjaCombo(ofu, EGB_OFUConverter.Get(ofu)));
            }

            _cmbOZU.Items.Clear();
            // The null-valued first entry stands for no OZU, making index 0 the empty choice; OZK
            // below follows the same pattern.
            _cmbOZU.Items.Add(new OpcjaCombo(null, "(brak)"));
            foreach (EGB_OZU ozu in Enum.GetValues(typeof(EGB_OZU)))
            {
                _cmbOZU.Items.Add(new OpcjaCombo(ozu, EGB_OZUConverter.Get(ozu)));
            }

            _cmbOZK.Items.Clear();
            _cmbOZK.Items.Add(new OpcjaCombo(null, "(brak)"));
            foreach (EGB_OZK ozk in Enum.GetValues(typeof(EGB_OZK)))
            {
                _cmbOZK.Items.Add(new OpcjaCombo(ozk, EGB_OZKConverter.GetFull(ozk)));
            }
        }

        private void WypelnijZeZrodla(EGB_Klasouzytek zrodlo)
        {
            if (zrodlo != null)
            {
                ZaznaczOpcje(_cmbOFU, zrodlo.OFU);
                ZaznaczOpcje(_cmbOZU, zrodlo.OZU);
                ZaznaczOpcje(_cmbOZK, zrodlo.OZK);
                if (zrodlo.powierzchnia != null)
                {
                    // A source without an area leaves the numeric at its initial value of 0.
                    UstawPowierzchnie(zrodlo.powierzchnia.area);
                }
            }
            else
            {
                // A new record starts with the first OFU value and "(brak)" for both OZU and OZK.
                _cmbOFU.SelectedIndex = 0;
                _cmbOZU.SelectedIndex = 0;
                _cmbOZK.SelectedIndex = 0;
            }
        }

        private void UstawPowierzchnie(double wartosc)
        {
            // NaN, negative infinity and anything at or below 0 become 0, so -5 shows as 0.
            if (double.IsNaN(wartosc) || wartosc <= (double)_numPow.Minimum)
            {
                _numPow.Value = _numPow.Minimum;
                return;
            }

            // Values at or above the maximum, including positive infinity, become 1,000,000,000.
            if (wartosc >= (double)_numPow.Maximum)
            {
                _numPow.Value = _numPow.Maximum;
                return;
            }

            _numPow.Value = (decimal)wartosc;
        }

        private static void ZaznaczOpcje(ComboBox combo, object wartosc)
        {
            // A linear scan where Equals compares the boxed enum values, so an entry matches when
            // it holds the same enum value. A null value matches the "(brak)" entry.
            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (combo.Items[i] is OpcjaCombo opcja)
                {
                    if (wartosc == null && opcja.Wartosc == null)
                    {
                        combo.SelectedIndex = i;
                        return;
                    }

                    if (wartosc != null && opcja.Wartosc != null && opcja.Wartosc.Equals(wartosc))
                    {
                        combo.SelectedIndex = i;
                        return;
                    }
                }
            }

            // A value not found in the list, such as an enum value with no entry, falls back to
            // the first entry. For OZU and OZK that entry is "(brak)".
            if (combo.Items.Count > 0)
            {
                combo.SelectedIndex = 0;
            }
        }

        private void OnOk(object sender, EventArgs e)
        {
            // Fails when no OFU entry is selected or its value is not an EGB_OFU.
            if (!(_cmbOFU.SelectedItem is OpcjaCombo ofu) || !(ofu.Wartosc is EGB_OFU ofuValue))
            {
                MessageBox.Show("Wybierz oznaczenie funkcji użytkowej (OFU).", "Klasoużytek", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return;
            }

            double pow = (double)_numPow.Value;
            EGB_OFU wybrana = ofuValue;
            // The "(brak)" entry holds null, which fails the `is EGB_OZU` test, so ozu stays null;
            // OZK is handled the same way below.
            EGB_OZU? ozu = null;
            if (_cmbOZU.SelectedItem is OpcjaCombo ozuOpcja && ozuOpcja.Wartosc is EGB_OZU ozuValue)
            {
                ozu = ozuValue;
            }

            EGB_OZK? ozk = null;
            if (_cmbOZK.SelectedItem is OpcjaCombo ozkOpcja && ozkOpcja.Wartosc is EGB_OZK ozkValue)
            {
                ozk = ozkValue;
            }

            // Keeps the source's unit string. New records, and sources with a null or empty unit,
            // use m2.
            Area nowaPow = new Area(pow, string.IsNullOrEmpty(_uomZrodlowy) ? DOMYSLNA_JEDNOSTKA_POW : _uomZrodlowy);

            // A fresh object each time, so the source passed to the constructor is never modified.
            EGB_Klasouzytek klasouzytek = new EGB_Klasouzytek();
            klasouzytek.OFU = wybrana;
            klasouzytek.OZU = ozu;
            klasouzytek.OZK = ozk;
            klasouzytek.powierzchnia = nowaPow;

            Result = klasouzytek;
            // The dialog closes with OK, and callers read Result afterwards.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Pairs a list value with its text. The ComboBox shows each item through ToString, so
        /// _opis is what the user sees.
        /// </summary>
        private class OpcjaCombo
        {
            private readonly string _opis;

            public object Wartosc { get; private set; }

            public OpcjaCombo(object wartosc, string opis)
            {
                Wartosc = wartosc;
                _opis = opis;
            }

            public override string ToString()
            {
                return _opis;
            }
        }
    }
}
