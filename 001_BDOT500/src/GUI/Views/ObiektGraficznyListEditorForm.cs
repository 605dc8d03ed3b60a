/*
 * Modal dialog that edits a list of Link entries pointing at drawing objects of type T. The
 * constructor copies the input into Result and builds an id-to-object cache from the provider, so
 * the details box can describe the selected link without another provider call. Removing and
 * reordering change only the list box items, and Result is refreshed from those items only when OK
 * or Dodaj is pressed. Closing any other way leaves the copy taken at construction. Dodaj also
 * closes with OK but sets ChceDodac, which the caller checks to tell it apart from a plain OK.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.GUI.Views;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BDOT500.GUI.Views
{
    public class ObiektGraficznyListEditorForm<T> : Form where T : EGB_OgolnyObiekt
    {
        public List<Link> Result { get; private set; }

        private string _tytul;
        private ListBox _listBox;
        private Button _btnDodaj, _btnUsun, _btnGora, _btnDol, _btnOk;
        private TextBox _panelSzczegoly;
        /// <summary>
        /// Filled once in the constructor. When two objects share an idIIP, the first one returned
        /// is kept, and objects with an empty id are left out.
        /// </summary>
        private Dictionary<string, T> _cache; // key = idIIP

        public bool ChceDodac { get; private set; }

        public ObiektGraficznyListEditorForm(List<Link> lista, string tytul)
        {
            Result = new List<Link>(lista);
            _tytul = tytul;
            _cache = new Dictionary<string, T>();
            // This call goes through the registered provider, so constructing the form throws
            // InvalidOperationException if no provider is registered.
            foreach (T obiekt in ObiektGraficznyHelper.GetAll<T>())
            {
                string id = ObiektGraficznyHelper.IdIIP(obiekt);
                if (!string.IsNullOrEmpty(id) && !_cache.ContainsKey(id))
                    _cache.Add(id, obiekt);
            }
            InitializeControls();
            foreach (Link link in lista)
                _listBox.Items.Add(link);
        }

        private void InitializeControls()
        {
            this.Text = _tytul;
            Size = new Size(420, 460);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            Shown += (s, e) => { Icon = Properties.Resources.Logo; };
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
            _btnOk.Click += (s, e) => { Result = _listBox.Items.Cast<Link>().ToList(); };

            Controls.AddRange(new Control[] { _listBox, _btnDodaj, _btnUsun, _btnGora, _btnDol, _btnOk, _panelSzczegoly });
            AcceptButton = _btnOk;
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            // With several rows selected, SelectedItem is the first of them, so only that link is
            // described.
            Link link = _listBox.SelectedItem as Link;
            if (link == null)
            {
                _panelSzczegoly.Text = "";
                return;
            }
            T obiekt;
            // Looked up by href; a link whose target is missing from the cache shows a message
            // with that href instead of a description.
            bool znaleziono = _cache.TryGetValue(link.href, out obiekt);
            _panelSzczegoly.Text = !znaleziono ? "Nie znaleziono obiektu w rysunku: " + link.href : ObiektGraficznyHelper.Opis(obiekt);
        }

        private void OnDodaj(object sender, EventArgs e)
        {
            ChceDodac = true;
            Result = _listBox.Items.Cast<Link>().ToList();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnUsun(object sender, EventArgs e)
        {
            // Removing from the highest index down keeps the remaining selected indices valid;
            // e.g. with rows 1 and 3 selected, row 3 is removed first, then row 1.
            foreach (int i in _listBox.SelectedIndices.Cast<int>().OrderByDescending(i => i))
                _listBox.Items.RemoveAt(i);
        }

        private void OnGora(object sender, EventArgs e)
        {
            // Ascending order lets adjacent rows move as a block: for rows 2 and 3, row 2 goes to
            // 1 and then row 3 goes to 2, so their order is kept.
            List<int> selected = _listBox.SelectedIndices.Cast<int>().OrderBy(i => i).ToList();
            if (selected.Count == 0)
                return;
            // If the topmost selected row is already first, nothing moves, so the selected rows
            // are never pulled apart.
            if (selected[0] == 0)
                return;
            foreach (int i in selected)
            {
                object item = _listBox.Items[i];
                _listBox.Items.RemoveAt(i);
                _listBox.Items.Insert(i - 1, item);
            }
            // Moving the items drops the selection, so it is rebuilt at the shifted indices.
            _listBox.SelectedIndices.Clear();
            foreach (int i in selected)
                _listBox.SelectedIndices.Add(i - 1);
        }

        private void OnDol(object sender, EventArgs e)
        {
            // Mirror of OnGora: rows are processed from the bottom up, and nothing moves if the
            // lowest selected row is already last.
            List<int> selected = _listBox.SelectedIndices.Cast<int>().OrderByDescending(i => i).ToList();
            if (selected.Count == 0)
                return;
            if (selected[0] == _listBox.Items.Count - 1)
                return;
            foreach (int i in selected)
            {
                object item = _listBox.Items[i];
                _listBox.Items.RemoveAt(i);
                _listBox.Items.Insert(i + 1, item);
            }
            _listBox.SelectedIndices.Clear();
            foreach (int i in selected)
                _listBox.SelectedIndices.Add(i + 1);
        }
    }
}
