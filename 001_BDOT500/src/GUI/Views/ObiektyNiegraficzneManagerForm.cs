/*
 * Modal editor for all non-graphic objects. Opening it loads them from the provider and starts an
 * edit session with a copy of that list. Objects are shown grouped by type, and the selected one
 * is edited in a PropertyGrid through a registry-made wrapper. Adding and removing change only the
 * ListView and push its current items into the session buffer. That way pickers and export opened
 * from here see the changes. The provider is rewritten through ReplaceAll only on close: Zamknij
 * saves changes without asking, while any other close asks. The session ends on every close path.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.GUI.Views;
using BDOT500.Properties;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BDOT500.GUI.Views
{
    public class ObiektyNiegraficzneManagerForm : Form
    {
        private ListView _listView;
        private PropertyGrid _propertyGrid;
        private ComboBox _comboTyp;
        private Button _btnDodaj;
        private Button _btnUsun;
        private Button _btnZamknij;
        private Button _btnEksport;

        /// <summary>
        /// Set only while RefreshSelectedItem rewrites an item's text, so OnSelectionChanged
        /// ignores events raised meanwhile.
        /// </summary>
        private bool _refreshing;
        /// <summary>
        /// Set by property edits, additions and removals, and cleared by Zapisz. It decides whether
        /// closing has anything to save or ask about.
        /// </summary>
        private bool _dirty;

        public ObiektyNiegraficzneManagerForm()
        {
            InitializeControls();
            LoadObiekty();
        }

        private void InitializeControls()
        {
            Text = "Menadżer obiektów niegraficznych";
            Size = new System.Drawing.Size(1230, 565);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            Shown += (s, e) => Icon = Resources.Logo;

            _listView = new ListView
            {
                Left = 10,
                Top = 10,
                Width = 660,
                Height = 475,
                View = View.Details,
                FullRowSelect = true,
                HideSelection = false,
                MultiSelect = false,
                ShowGroups = true,
                HeaderStyle = ColumnHeaderStyle.None
            };
            // The single column is unnamed and the header is hidden, so the list shows only item
            // text under group headers.
            _listView.Columns.Add("", 630);
            _listView.SelectedIndexChanged += OnSelectionChanged;

            _propertyGrid = new PropertyGrid
            {
                Left = 680,
                Top = 10,
                Width = 525,
                Height = 475,
                ToolbarVisible = false,
                PropertySort = PropertySort.Categorized
            };
            _propertyGrid.PropertyValueChanged += OnPropertyChanged;

            _comboTyp = new ComboBox
            {
                Left = 10,
                Top = 495,
                Width = 250,
                DropDownStyle = ComboBoxStyle.DropDownList
            };
            // Only types with a creation delegate can be added. With none, the combo stays empty
            // and OnDodaj returns at once.
            foreach (TypObiektuNiegraficznego typ in RejestrObiektowNiegraficznych.Typy)
            {
                if (typ.Utworz != null)
                    _comboTyp.Items.Add(typ);
            }
            if (_comboTyp.Items.Count > 0)
                _comboTyp.SelectedIndex = 0;

            _btnDodaj = new Button { Text = "Dodaj", Left = 270, Top = 494, Width = 100 };
            _btnUsun = new Button { Text = "Usuń", Left = 380, Top = 494, Width = 100 };
            _btnEksport = new Button { Text = "Eksportuj", Left = 490, Top = 494, Width = 100 };
            // Closing through this button leaves DialogResult as OK, which OnFormClosing treats as
            // saving without asking.
            _btnZamknij = new Button { Text = "Zamknij", Left = 1105, Top = 494, Width = 100, DialogResult = DialogResult.OK };
            _btnDodaj.Click += OnDodaj;
            _btnUsun.Click += OnUsun;
            _btnEksport.Click += OnEksport;

            Controls.AddRange(new Control[] { _listView, _propertyGrid, _comboTyp, _btnDodaj, _btnUsun, _btnEksport, _btnZamknij });
            AcceptButton = _btnZamknij;
            FormClosing += OnFormClosing;
        }

        private void LoadObiekty()
        {
            _listView.Items.Clear();
            _listView.Groups.Clear();
            // The session gets a copy of the list, so Ustaw during editing never replaces the list
            // returned by the provider.
            List<FeatureBase> magazyn = ObiektyNiegraficzneProviderFactory.Current.GetAll();
            ObiektyEdycjaSesja.Rozpocznij(new List<FeatureBase>(magazyn));
            foreach (FeatureBase f in magazyn)
            {
                DodajDoListy(f);
            }
            OdswiezNaglowkiGrup();
        }

        /// <summary>
        /// Groups are found by the type's short name kept in Tag, because the visible header also
        /// carries a changing count. The header uses the registry name when the type is registered.
        /// </summary>
        private ListViewGroup GrupaDlaTypu(Type typ)
        {
            string klucz = typ.Name;
            foreach (ListViewGroup g in _listView.Groups)
            {
                if ((string)g.Tag == klucz)
                    return g;
            }
            TypObiektuNiegraficznego typObiektu = RejestrObiektowNiegraficznych.DlaTypu(typ);
            ListViewGroup nowa = new ListViewGroup(typObiektu != null ? typObiektu.Nazwa : typ.Name);
            nowa.Tag = klucz;
            _listView.Groups.Add(nowa);
            return nowa;
        }

        private ListViewItem DodajDoListy(FeatureBase f)
        {
            ListViewItem item = new ListViewItem(OpisObiektu(f), GrupaDlaTypu(f.GetType()));
            item.Tag = f;
            _listView.Items.Add(item);
            return item;
        }

        /// <summary>
        /// Default ToString output (the type name) is treated as no description. For example, id
        /// "ID1" with text "abc" gives "ID1 | abc", id only gives "ID1", and neither gives "(nowy
        /// obiekt)".
        /// </summary>
        private string OpisObiektu(FeatureBase f)
        {
            string opis = f.ToString();
            if (opis == f.GetType().FullName || opis == f.GetType().Name)
                opis = "";
            string id = ObiektyHelper.IdIIP(f);
            if (string.IsNullOrEmpty(id) && string.IsNullOrEmpty(opis))
                return "(nowy obiekt)";
            if (string.IsNullOrEmpty(id))
                return opis;
            return string.IsNullOrEmpty(opis) ? id : id + " | " + opis;
        }

        /// <summary>
        /// Strips the previous " (n)" suffix before appending the current count, so "Dokumenty (3)"
        /// becomes "Dokumenty (4)" and not "Dokumenty (3) (4)".
        /// </summary>
        private void OdswiezNaglowkiGrup()
        {
            foreach (ListViewGroup g in _listView.Groups)
            {
                string naglowek = g.Header;
                int indeks = naglowek.LastIndexOf(" (");
                if (indeks >= 0)
                    naglowek = naglowek.Substring(0, indeks);
                g.Header = naglowek + " (" + g.Items.Count + ")";
            }
        }

        private FeatureBase Zaznaczony()
        {
            // MultiSelect is off, so this is null only when nothing is selected.
            if (_listView.SelectedItems.Count != 1)
                return null;
            return _listView.SelectedItems[0].Tag as FeatureBase;
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            if (_refreshing)
                return;
            FeatureBase f = Zaznaczony();
            if (f == null)
            {
                _propertyGrid.SelectedObject = null;
                return;
            }
            TypObiektuNiegraficznego typ = RejestrObiektowNiegraficznych.DlaTypu(f.GetType());
            // The grid edits the wrapper, not the object. If a type has no wrapper delegate, the
            // grid stays empty and its objects cannot be edited here.
            _propertyGrid.SelectedObject = typ != null && typ.UtworzWrapper != null ? typ.UtworzWrapper(f) : null;
        }

        /// <summary>
        /// Unlike add and remove, this does not call ObiektyEdycjaSesja.Ustaw, because the set of
        /// objects is unchanged.
        /// </summary>
        private void OnPropertyChanged(object s, PropertyValueChangedEventArgs e)
        {
            // odśwież opis w liście po edycji właściwości obiektu
            _dirty = true;
            RefreshSelectedItem();
        }

        private void RefreshSelectedItem()
        {
            if (_listView.SelectedItems.Count != 1)
                return;
            // The try/finally resets the guard even if building the description throws.
            _refreshing = true;
            try
            {
                ListViewItem item = _listView.SelectedItems[0];
                item.Text = OpisObiektu(item.Tag as FeatureBase);
            }
            finally
            {
                _refreshing = false;
            }
        }

        /// <summary>
        /// The new object exists only in the list and the session buffer until Zapisz runs.
        /// Selecting it shows its wrapper in the grid through OnSelectionChanged.
        /// </summary>
        private void OnDodaj(object sender, EventArgs e)
        {
            TypObiektuNiegraficznego typ = _comboTyp.SelectedItem as TypObiektuNiegraficznego;
            if (typ == null || typ.Utworz == null)
                return;
            FeatureBase f = typ.Utworz();
            ListViewItem item = DodajDoListy(f);
            OdswiezNaglowkiGrup();
            _listView.SelectedItems.Clear();
            item.Selected = true;
            item.EnsureVisible();
            _dirty = true;
            // Replaces the session buffer with a fresh list in ListView order, so the added object
            // is visible through ZrodloMagazynu.
            ObiektyEdycjaSesja.Ustaw(BiezaceObiekty());
        }

        private void OnUsun(object sender, EventArgs e)
        {
            if (_listView.SelectedItems.Count != 1)
                return;
            if (MessageBox.Show("Czy na pewno chcesz usunąć?", "Obiekty niegraficzne", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Only the list item goes, and the provider keeps the object until the next save.
            _listView.Items.Remove(_listView.SelectedItems[0]);
            OdswiezNaglowkiGrup();
            _propertyGrid.SelectedObject = null;
            _dirty = true;
            ObiektyEdycjaSesja.Ustaw(BiezaceObiekty());
        }

        /// <summary>
        /// Does nothing when there are no changes. Otherwise it replaces the provider's whole
        /// content with the current list.
        /// </summary>
        private void Zapisz()
        {
            if (!_dirty)
                return;
            ObiektyNiegraficzneProviderFactory.Current.ReplaceAll(BiezaceObiekty());
            _dirty = false;
        }

        private List<FeatureBase> BiezaceObiekty()
        {
            // Items keep insertion order whatever group they appear in, so this order is the order
            // saved and pushed to the session.
            return _listView.Items.Cast<ListViewItem>().Select(i => i.Tag as FeatureBase).ToList();
        }

        /// <summary>
        /// The close is never cancelled. Answering No discards all unsaved additions, removals and
        /// edits of the list, and the provider stays as it was.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                Zapisz();
                ObiektyEdycjaSesja.Zakoncz();
                return;
            }
            if (!_dirty)
            {
                ObiektyEdycjaSesja.Zakoncz();
                return;
            }
            if (MessageBox.Show("Zapisać zmiany?", "Obiekty niegraficzne", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Zapisz();
            }
            ObiektyEdycjaSesja.Zakoncz();
        }

        private void OnEksport(object sender, EventArgs e)
        {
            // During this form ZrodloMagazynu returns the session buffer, so export includes
            // unsaved additions and removals.
            using (ObiektyEksportForm eksportForm = new ObiektyEksportForm(ObiektyHelper.ZrodloMagazynu()))
            {
                if (eksportForm.ShowDialog(this) != DialogResult.OK)
                    return;
                ObiektyEksport.DoGml(eksportForm.Wybrane);
            }
        }
    }

    /// <summary>
    /// Registry entry for one non-graphic type. Nazwa is the combo text and group header. Utworz
    /// creates a new object, and a null value hides the type from Dodaj. UtworzWrapper builds the
    /// object shown in the PropertyGrid. Etykieta and Szczegoly are optional text delegates, and
    /// ObiektyHelper falls back when they are null.
    /// </summary>
    public class TypObiektuNiegraficznego
    {
        public string Nazwa;
        public Type Typ;
        public Func<FeatureBase> Utworz;
        public Func<FeatureBase, object> UtworzWrapper;
        public Func<FeatureBase, string> Etykieta;
        public Func<FeatureBase, string> Szczegoly;

        public override string ToString()
        {
            return Nazwa;
        }
    }
}
