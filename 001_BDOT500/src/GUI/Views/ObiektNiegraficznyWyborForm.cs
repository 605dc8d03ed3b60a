/*
 * Modal dialog for picking non-graphic objects of one type from ObiektyHelper.ZrodloMagazynu().
 * Selecting an item shows its details text, and OK copies the selected objects into Wybrane. In
 * single-select mode the Wyczyść button also closes with OK, but leaves Wybrane empty and sets
 * Wyczyszczono. This lets the caller tell an explicit clear from pressing OK with nothing
 * selected. Escape closes with Cancel, and Wybrane stays empty.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.Properties;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BDOT500.GUI.Views
{
    public class ObiektNiegraficznyWyborForm : Form
    {
        private ListBox _listBox;
        private TextBox _panelSzczegoly;
        private Button _btnOk;
        private Button _btnWyczysc;

        /// <summary>
        /// Chooses the list's selection mode and hides the clear button when several objects may be
        /// picked.
        /// </summary>
        private readonly bool _multiSelect;

        /// <summary>
        /// Empty until OK or Wyczyść is used, so a cancelled dialog always reports no objects.
        /// </summary>
        public List<FeatureBase> Wybrane { get; private set; }
        public bool Wyczyszczono { get; private set; }

        public ObiektNiegraficznyWyborForm(Type typObiektu, bool multiSelect)
        {
            _multiSelect = multiSelect;
            Wybrane = new List<FeatureBase>();

            InitializeControls();
            LoadObiekty(typObiektu);
        }

        private void InitializeControls()
        {
            Text = "Wybierz obiekt";
            Size = new System.Drawing.Size(480, 415);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            // Lets the form see Escape before the focused control handles it.
            KeyPreview = true;

            Shown += (s, e) => Icon = Resources.Logo;
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            };

            // MultiExtended allows Shift and Ctrl range selection. One allows a single item only.
            _listBox = new ListBox
            {
                Left = 10,
                Top = 10,
                Width = 440,
                Height = 200,
                IntegralHeight = false,
                HorizontalScrollbar = true,
                SelectionMode = _multiSelect ? SelectionMode.MultiExtended : SelectionMode.One
            };
            _listBox.SelectedIndexChanged += OnSelectionChanged;

            _panelSzczegoly = new TextBox
            {
                Left = 10,
                Top = 220,
                Width = 440,
                Height = 110,
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical
            };

            // Because the button carries DialogResult.OK, clicking it closes the dialog after OnOk
            // has filled Wybrane. Pressing Enter does the same through AcceptButton.
            _btnOk = new Button
            {
                Text = "OK",
                Left = 330,
                Top = 345,
                Width = 120,
                DialogResult = DialogResult.OK
            };
            _btnOk.Click += OnOk;

            _btnWyczysc = new Button
            {
                Text = "Wyczyść",
                Left = 10,
                Top = 345,
                Width = 120,
                Visible = !_multiSelect
            };
            // Replaces Wybrane rather than clearing it, then closes with OK so the caller treats
            // the clear as a confirmed choice.
            _btnWyczysc.Click += (s, e) =>
            {
                Wybrane = new List<FeatureBase>();
                Wyczyszczono = true;
                DialogResult = DialogResult.OK;
                Close();
            };

            Controls.AddRange(new Control[] { _listBox, _panelSzczegoly, _btnOk, _btnWyczysc });
            AcceptButton = _btnOk;
        }

        /// <summary>
        /// IsInstanceOfType also accepts subclasses of typObiektu. Null entries in the source are
        /// skipped.
        /// </summary>
        private void LoadObiekty(Type typObiektu)
        {
            foreach (FeatureBase obj in ObiektyHelper.ZrodloMagazynu())
            {
                if (obj != null && typObiektu.IsInstanceOfType(obj))
                {
                    _listBox.Items.Add(new Pozycja(obj));
                }
            }
        }

        /// <summary>
        /// In multi-select mode SelectedItem is only the first selected entry, so the details panel
        /// shows just that one object.
        /// </summary>
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            Pozycja pozycja = _listBox.SelectedItem as Pozycja;
            _panelSzczegoly.Text = pozycja == null ? "" : ObiektyHelper.Szczegoly(pozycja.Obiekt);
        }

        private void OnOk(object sender, EventArgs e)
        {
            // The cast holds because LoadObiekty adds only Pozycja items. Objects come in list
            // order, and an empty selection gives an empty list with Wyczyszczono still false.
            Wybrane = _listBox.SelectedItems.Cast<Pozycja>().Select(p => p.Obiekt).ToList();
        }

        /// <summary>
        /// The label is computed once in the constructor, so later changes to the object do not
        /// update the text shown in the list.
        /// </summary>
        private class Pozycja
        {
            public FeatureBase Obiekt;
            private readonly string _etykieta;

            public Pozycja(FeatureBase obiekt)
            {
                Obiekt = obiekt;
                _etykieta = ObiektyHelper.Etykieta(obiekt);
            }

            public override string ToString()
            {
                return _etykieta;
            }
        }
    }
}
