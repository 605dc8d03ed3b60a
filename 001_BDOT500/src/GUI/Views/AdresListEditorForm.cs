/*
 * Lets the user edit an ordered list of Link references to property addresses. AdresListEditorForm
 * shows the links and can add new ones picked in AdresWyborForm, remove them, and move them up or
 * down; it also shows the details of the address a selected link points to. AdresWyborForm lists
 * every address returned by AdresyHelper.GetAll and hands back the picked ones, which the editor
 * turns into links with AdresyHelper.ToLink. The caller reads Result after the editor closes.
 * Result holds the list box contents only if OK was clicked; otherwise it is the copy made in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Edytor listy odnośników do adresów nieruchomości.
    /// </summary>
    public class AdresListEditorForm : Form
    {
        private ListBox _listBox;
        private Button _btnDodaj;
        private Button _btnUsun;
        private Button _btnEdytuj;
        private Button _btnGora;
        private Button _btnDol;
        private Button _btnOk;
        private TextBox _panelSzczegoly;

        /// <summary>
        /// Starts as a copy of the constructor's list, so the caller's list itself is never changed
        /// here; it is replaced with the list box contents only when OK is clicked, including
        /// through Enter, since OK is the accept button.
        /// </summary>
        public List<Link> Result { get; private set; }

        public AdresListEditorForm(List<Link> lista)
        {
            Result = new List<Link>(lista);
            InitializeControls();
            // Items are the Link objects themselves, so the list box shows whatever Link.ToString
            // returns and OK can cast them back without conversion.
            foreach (var link in lista)
            {
                _listBox.Items.Add(link);
            }
        }

        private void InitializeControls()
        {
            Text = "Adresy nieruchomości";
            Size = new Size(420, 460);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            Shown += (s, e) => Icon = Properties.Resources.Logo;

            _listBox = new ListBox
            {
                Left = 10,
                Top = 10,
                Width = 280,
                Height = 310,
                IntegralHeight = false,
                HorizontalScrollbar = true,
                SelectionMode = SelectionMode.MultiExtended
            };
            // With MultiExtended selection this fires on every selection change, and the details
            // panel follows SelectedItem.
            _listBox.SelectedIndexChanged += OnSelectionChanged;

            _btnDodaj = new Button { Text = "Dodaj", Left = 300, Top = 10, Width = 100 };
            _btnUsun = new Button { Text = "Usuń", Left = 300, Top = 45, Width = 100 };
            _btnGora = new Button { Text = "▲", Left = 300, Top = 95, Width = 47 };
            _btnDol = new Button { Text = "▼", Left = 353, Top = 95, Width = 47 };

            _btnOk = new Button { Text = "OK", Left = 300, Top = 295, Width = 100, DialogResult = DialogResult.OK };

            _panelSzczegoly = new TextBox
            {
                Left = 10,
                Top = 325,
                Width = 390,
                Height = 95,
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.None
            };

            _btnDodaj.Click += OnDodaj;
            _btnUsun.Click += OnUsun;
            _btnGora.Click += OnGora;
            _btnDol.Click += OnDol;
            // The cast holds because every item ever added, here or in OnDodaj, is a Link.
            _btnOk.Click += delegate { Result = _listBox.Items.Cast<Link>().ToList(); };

            Controls.AddRange(new Control[] { _listBox, _btnDodaj, _btnUsun, _btnGora, _btnDol, _btnOk, _panelSzczegoly });
            AcceptButton = _btnOk;
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            // With several links selected, SelectedItem gives only one of them, so the panel
            // describes a single address; with nothing selected the panel is cleared.
            Link link = _listBox.SelectedItem as Link;
            if (link == null)
            {
                _panelSzczegoly.Text = "";
                return;
            }
            // The link is resolved by its href against the addresses in the drawing; an href with
            // no matching address shows a not-found message that includes the href.
            EGB_AdresNieruchomosci adres = AdresyHelper.FindByHref(link.href);
            _panelSzczegoly.Text = adres == null ? "Nie znaleziono adresu w rysunku: " + link.href : AdresyHelper.Opis(adres);
        }

        /// <summary>
        /// Dodaje adresy wybrane z listy (lista wielokrotnego wyboru).
        /// </summary>
        private void OnDodaj(object sender, EventArgs e)
        {
            // The picker is opened in multi-selection mode. Cancel adds nothing, and each chosen
            // address becomes a new Link appended at the end, with no check for links already on
            // the list.
            using (AdresWyborForm form = new AdresWyborForm(true))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return;
                foreach (EGB_AdresNieruchomosci adres in form.Wybrane)
                    _listBox.Items.Add(AdresyHelper.ToLink(adres));
            }
        }

        /// <summary>
        /// Podmienia wybrany adres na inny z listy (lista jednokrotnego
        /// wyboru). Zaznaczenie na liście zostaje na edytowanym elemencie.
        /// </summary>
        private void OnEdytuj(object sender, EventArgs e)
        {
            if (_listBox.SelectedItems.Count > 1)
            {
                MessageBox.Show("Nie można edytować wielu elementów jednocześnie.", "Edycja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (_listBox.SelectedItems.Count != 1)
                return;

            int index = _listBox.SelectedIndex;
            using (AdresWyborForm form = new AdresWyborForm(false))
            {
                if (form.ShowDialog() != DialogResult.OK || form.Wybrane.Count != 1)
                    return;
                _listBox.Items[index] = AdresyHelper.ToLink(form.Wybrane[0]);
                _listBox.SelectedIndex = index;
            }
        }

        private void OnUsun(object sender, EventArgs e)
        {
            // Indices are copied to a list and removed from highest to lowest, so each removal
            // leaves the lower indices still to be removed valid. For example, with 1 and 3
            // selected, 3 is removed before 1; ascending order would shift the second item to a
            // different index first.
            foreach (int index in _listBox.SelectedIndices.Cast<int>().OrderByDescending(i => i).ToList())
            {
                _listBox.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// Przesuwa zaznaczone elementy o jedną pozycję w górę.
        /// </summary>
        private void OnGora(object sender, EventArgs e)
        {
            // Ascending order matters. With A B C D and B, C selected (1, 2), B moves to 0, giving
            // B A C D, then C moves from 2 to 1, giving B C A D. In descending order C would move
            // first and then be moved a second time.
            List<int> indeksy = _listBox.SelectedIndices.Cast<int>().OrderBy(i => i).ToList();
            // Nothing moves when nothing is selected or when the topmost selected item is already
            // first, so a selected block never shifts only partly.
            if (indeksy.Count == 0 || indeksy[0] == 0)
                return;

            foreach (int i in indeksy)
            {
                object item = _listBox.Items[i];
                _listBox.Items.RemoveAt(i);
                _listBox.Items.Insert(i - 1, item);
            }

            // RemoveAt and Insert disturb the selection, so it is rebuilt from the saved indices,
            // each one position higher.
            _listBox.SelectedIndices.Clear();
            foreach (int i in indeksy)
                _listBox.SelectedIndices.Add(i - 1);
        }

        /// <summary>
        /// Przesuwa zaznaczone elementy o jedną pozycję w dół.
        /// </summary>
        private void OnDol(object sender, EventArgs e)
        {
            // Mirror of OnGora: the highest index is processed first, so an item moving down never
            // lands on an index still waiting to be processed. The move is refused when the
            // bottom-most selected item is already last.
            List<int> indeksy = _listBox.SelectedIndices.Cast<int>().OrderByDescending(i => i).ToList();
            if (indeksy.Count == 0 || indeksy[0] == _listBox.Items.Count - 1)
                return;

            foreach (int i in indeksy)
            {
                object item = _listBox.Items[i];
                _listBox.Items.RemoveAt(i);
                _listBox.Items.Insert(i + 1, item);
            }

            _listBox.SelectedIndices.Clear();
            foreach (int i in indeksy)
                _listBox.SelectedIndices.Add(i + 1);
        }
    }

    /// <summary>
    /// Okno wyboru adresu (lub adresów).
    /// Źródłem listy są adresy zwracane przez AdresyHelper.GetAll.
    /// </summary>
    public class AdresWyborForm : Form
    {
        private ListBox _listBox;
        private TextBox _panelSzczegoly;
        private Button _btnOk;
        private Button _btnAnuluj;

        /// <summary>
        /// Empty until OK is clicked, so a dialog closed any other way, including with Escape,
        /// hands back no addresses.
        /// </summary>
        public List<EGB_AdresNieruchomosci> Wybrane { get; private set; }

        public AdresWyborForm(bool multiSelect)
        {
            Wybrane = new List<EGB_AdresNieruchomosci>();
            InitializeControls(multiSelect);
            LoadAdresy();
        }

        private void InitializeControls(bool multiSelect)
        {
            Text = "Wybierz adres";
            Size = new Size(440, 410);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            // KeyPreview lets the form see Escape before the focused list box does, so Escape
            // closes with Cancel from any control.
            KeyPreview = true;
            Shown += (s, e) => Icon = Properties.Resources.Logo;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) { DialogResult = DialogResult.Cancel; Close(); } };

            // The constructor flag picks the selection mode; in single mode Wybrane holds at most
            // one address.
            _listBox = new ListBox
            {
                Left = 10,
                Top = 10,
                Width = 400,
                Height = 200,
                IntegralHeight = false,
                HorizontalScrollbar = true,
                SelectionMode = multiSelect ? SelectionMode.MultiExtended : SelectionMode.One
            };
            _listBox.SelectedIndexChanged += OnSelectionChanged;

            _panelSzczegoly = new TextBox
            {
                Left = 10,
                Top = 220,
                Width = 400,
                Height = 110,
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.None
            };

            _btnOk = new Button { Text = "OK", Left = 310, Top = 340, Width = 100, DialogResult = DialogResult.OK };
            // SelectedItems come in list order, so Wybrane follows the order of GetAll, not the
            // order in which rows were clicked.
            _btnOk.Click += (s, e) => Wybrane = _listBox.SelectedItems.Cast<AdresItem>().Select(i => i.Adres).ToList();

            Controls.AddRange(new Control[] { _listBox, _panelSzczegoly, _btnOk });
            AcceptButton = _btnOk;
        }

        private void LoadAdresy()
        {
            // Addresses are wrapped in AdresItem so each row shows AdresyHelper.IdIIP text while
            // OK can still reach the address object.
            foreach (EGB_AdresNieruchomosci adres in AdresyHelper.GetAll())
            {
                _listBox.Items.Add(new AdresItem { Adres = adres });
            }
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            AdresItem item = _listBox.SelectedItem as AdresItem;
            _panelSzczegoly.Text = item == null ? "" : AdresyHelper.Opis(item.Adres);
        }

        private class AdresItem
        {
            public EGB_AdresNieruchomosci Adres;
            /// <summary>
            /// ListBox displays items through ToString, so this override decides what each row
            /// shows.
            /// </summary>
            public override string ToString()
            {
                return AdresyHelper.IdIIP(Adres);
            }
        }
    }
}
