/*
 * Provides a dialog for editing an ordered list of non-graphic objects, plus the ElementListy
 * entry type it shows. Each entry holds either an object found in storage or, when it was not
 * found, the Link that pointed to it. The form fills its list box from the initial entries. It
 * adds objects chosen in ObiektNiegraficznyWyborForm, removes selected entries, and moves selected
 * blocks up or down. Wynik starts as a copy of the initial list and is replaced with the list box
 * contents only when OK is clicked. So closing the dialog any other way leaves Wynik as it
 * started.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.Properties;

namespace BDOT500.GUI.Views {
    /// <summary>
    /// Obiekt is set for an entry found in storage; otherwise EmptyLink carries the unresolved
    /// reference.
    /// </summary>
    public class ElementListy {
        public FeatureBase Obiekt;
        public Link EmptyLink;

        /// <summary>
        /// Uses ObiektyHelper when the object exists; otherwise it builds a "not in storage" label
        /// from the link's href.
        /// </summary>
        public string Etykieta() {
            if (Obiekt != null) {
                return ObiektyHelper.Etykieta(Obiekt);
            }
            // With no link as well, only the prefix text remains.
            return "(brak w magazynie) " + (EmptyLink == null ? "" : EmptyLink.href);
        }

        /// <summary>
        /// Same fallback as Etykieta, but gives the longer multi-line text for the details panel.
        /// </summary>
        public string Szczegoly() {
            if (Obiekt != null) {
                return ObiektyHelper.Szczegoly(Obiekt);
            }
            return "Nie znaleziono obiektu w magazynie:\r\n" + (EmptyLink == null ? "" : EmptyLink.href);
        }

        /// <summary>
        /// ListBox shows items through ToString, so this decides the text of each row.
        /// </summary>
        public override string ToString() {
            return Etykieta();
        }
    }

    public class ObiektNiegraficznyListaForm : Form {

        private ListBox _listBox;
        private Button _btnDodaj;
        private Button _btnUsun;
        private Button _btnGora;
        private Button _btnDol;
        private Button _btnOk;
        private TextBox _panelSzczegoly;

        /// <summary>
        /// Passed to the selection dialog so that only this type of object can be added.
        /// </summary>
        private readonly Type _typObiektu;

        /// <summary>
        /// Read by the caller after the dialog closes; it is replaced only in the OK button
        /// handler.
        /// </summary>
        public List<ElementListy> Wynik { get; private set; }

        public ObiektNiegraficznyListaForm(Type typObiektu, List<ElementListy> poczatkowe) {
            _typObiektu = typObiektu;
            // A new list, so changes to Wynik do not affect the caller's list, though the entries
            // themselves are shared.
            Wynik = new List<ElementListy>(poczatkowe);

            // Must run before the loop below, because it creates _listBox.
            InitializeControls();

            foreach (ElementListy elem in poczatkowe) {
                _listBox.Items.Add(elem);
            }
        }

        private void InitializeControls() {
            Text = "Lista obiektów";
            this.Size = new Size(560, 460);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            // The icon is assigned when the form is first shown, not during construction.
            Shown += delegate (object s,EventArgs e) { Icon = Resources.Logo; };

            _listBox = new ListBox {
                Left = 10,
                Top = 10,
                Width = 420,
                Height = 310,
                IntegralHeight = false,
                HorizontalScrollbar = true,
                SelectionMode = SelectionMode.MultiExtended
            };
            _listBox.SelectedIndexChanged += OnSelectionChanged;

            _btnDodaj = new Button { Text = "Dodaj", Left = 440, Top = 10, Width = 100 };
            _btnUsun = new Button { Text = "Usuń", Left = 440, Top = 45, Width = 100 };
            _btnGora = new Button { Text = "▲", Left = 440, Top = 95, Width = 47 };
            _btnDol = new Button { Text = "▼", Left = 493, Top = 95, Width = 47 };
            // Its DialogResult closes the dialog with OK after the Click handler below has run.
            _btnOk = new Button { Text = "OK", Left = 440, Top = 295, Width = 100, DialogResult = DialogResult.OK };

            _panelSzczegoly = new TextBox {
                Left = 10,
                Top = 325,
                Width = 530,
                Height = 95,
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical
            };

            _btnDodaj.Click += OnDodaj;
            _btnUsun.Click += OnUsun;
            _btnGora.Click += OnGora;
            _btnDol.Click += OnDol;
            _btnOk.Click += (s, e) => {
                // Takes the list box contents in their current order, so reordering and removals
                // reach the caller only here.
                Wynik = _listBox.Items.Cast<ElementListy>().ToList();
            };

            this.Controls.Add(_listBox);
            this.Controls.Add(_btnDodaj);
            this.Controls.Add(_btnUsun);
            this.Controls.Add(_btnGora);
            this.Controls.Add(_btnDol);
            this.Controls.Add(_btnOk);
            this.Controls.Add(_panelSzczegoly);
            // Pressing Enter clicks OK, so Wynik is also updated that way.
            this.AcceptButton = _btnOk;
        }

        private void OnSelectionChanged(object sender, EventArgs e) {
            ElementListy selected = _listBox.SelectedItem as ElementListy;
            // With several rows selected, SelectedItem is the first of them, so the panel shows
            // that one.
            _panelSzczegoly.Text = selected == null ? "" : selected.Szczegoly();
        }

        private void OnDodaj(object sender, EventArgs e) {
            using (ObiektNiegraficznyWyborForm form = new ObiektNiegraficznyWyborForm(_typObiektu, true)) {
                // A cancelled choice adds nothing; each chosen object becomes a new entry at the
                // end of the list.
                if (form.ShowDialog() != DialogResult.OK) return;
                foreach (FeatureBase obiekt in form.Wybrane) {
                    _listBox.Items.Add(new ElementListy { Obiekt = obiekt });
                }
            }
        }

        private void OnUsun(object sender, EventArgs e) {
            // Removes from the highest index down so earlier indices stay valid; with 1 and 3
            // selected, 3 goes first, then 1.
            List<int> indeksy = _listBox.SelectedIndices.Cast<int>().OrderByDescending(i => i).ToList();
            foreach (int idx in indeksy) {
                _listBox.Items.RemoveAt(idx);
            }
        }

        private void OnGora(object sender, EventArgs e) {
            // Ascending order means each item moves into a slot its upper neighbour has already
            // left; with 2 and 3 selected, 2 moves to 1, then 3 to 2.
            List<int> zaznaczone = _listBox.SelectedIndices.Cast<int>().OrderBy(i => i).ToList();
            // If the top row is selected, nothing moves, so the selected block keeps its shape.
            if (zaznaczone.Count == 0 || zaznaczone[0] == 0) return;
            foreach (int idx in zaznaczone) {
                var element = _listBox.Items[idx];
                _listBox.Items.RemoveAt(idx);
                _listBox.Items.Insert(idx - 1, element);
            }
            // The remove and insert calls disturb the selection, so it is rebuilt one row higher.
            _listBox.SelectedIndices.Clear();
            foreach (int idx in zaznaczone) {
                _listBox.SelectedIndices.Add(idx - 1);
            }
        }

        private void OnDol(object sender, EventArgs e) {
            // Descending order for moving down; with 7 rows and 4 and 5 selected, 5 moves to 6,
            // then 4 to 5.
            List<int> zaznaczone = _listBox.SelectedIndices.Cast<int>().OrderByDescending(i => i).ToList();
            // Nothing moves when the last row is selected.
            if (zaznaczone.Count == 0 || zaznaczone[0] == _listBox.Items.Count - 1) return;
            foreach (int idx in zaznaczone) {
                var element = _listBox.Items[idx];
                _listBox.Items.RemoveAt(idx);
                _listBox.Items.Insert(idx + 1, element);
            }
            // The selection is rebuilt one row lower to follow the moved items.
            _listBox.SelectedIndices.Clear();
            foreach (int idx in zaznaczone) {
                _listBox.SelectedIndices.Add(idx + 1);
            }
        }
    }
}
