/*
 * Edits a BindingList of EGB_Klasouzytek from a property grid through a modal list form. EditValue
 * copies the items into a plain List and hands it to KlasouzytekListEditorForm, whose handlers
 * add, replace, remove and swap entries in that List, rebuilding the ListBox after each change.
 * The form passes each single item to KlasouzytekEditForm and treats a null Result as no change.
 * Only when the form closes with OK does EditValue build a new BindingList from the form's Result.
 * Any other close returns the original value object unchanged.
 */
using BDOT500.DataModel.EGIB;
using BDOT500.GUI.Views;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace BDOT500.GUI
{
    public class KlasouzytekListEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            => UITypeEditorEditStyle.Modal;

        /// <summary>
        /// A value that is not a BindingList&lt;EGB_Klasouzytek&gt;, including null, opens the
        /// editor with an empty list; the copy means the form's edits never touch the original
        /// list.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            var bindingList = value as BindingList<EGB_Klasouzytek>;
            var lista = new List<EGB_Klasouzytek>();
            if (bindingList != null)
                foreach (var item in bindingList)
                    lista.Add(item);

            using (var editor = new KlasouzytekListEditorForm(lista))
            {
                if (editor.ShowDialog() == DialogResult.OK)
                    return new BindingList<EGB_Klasouzytek>(editor.Result);
            }
            return value;
        }
    }

    public class KlasouzytekListEditorForm : Form
    {
        private ListBox _listBox;
        private Button _btnDodaj, _btnUsun, _btnEdytuj, _btnGora, _btnDol, _btnOk;
        /// <summary>
        /// Working list mutated in place by every handler; it is the List passed to the constructor
        /// itself, not a copy, unless null was passed.
        /// </summary>
        private List<EGB_Klasouzytek> _items;

        /// <summary>
        /// Starts as a copy of the initial items and is replaced only by the OK click, so a dialog
        /// closed any other way leaves it at the starting contents.
        /// </summary>
        public List<EGB_Klasouzytek> Result { get; private set; }

        public KlasouzytekListEditorForm(List<EGB_Klasouzytek> lista)
        {
            _items = lista ?? new List<EGB_Klasouzytek>();
            Result = new List<EGB_Klasouzytek>(_items);
            InitializeControls();
            // An index of -1 fills the ListBox with no row selected.
            Odswiez(-1);
        }

        private void InitializeControls()
        {
            Text = "Edytor klasoużytków";
            Size = new Size(500, 345);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            Shown += (s, e) => Icon = Properties.Resources.Logo;

            _listBox = new ListBox { Left = 10, Top = 10, Width = 360, Height = 290, SelectionMode = SelectionMode.One };
            _btnDodaj = new Button { Text = "Dodaj", Left = 380, Top = 10, Width = 100 };
            _btnUsun = new Button { Text = "Usuń", Left = 380, Top = 45, Width = 100 };
            _btnEdytuj = new Button { Text = "Edytuj", Left = 380, Top = 80, Width = 100 };
            _btnGora = new Button { Text = "▲", Left = 380, Top = 130, Width = 47 };
            _btnDol = new Button { Text = "▼", Left = 433, Top = 130, Width = 47 };
            // Setting DialogResult lets the button close the modal form with OK after its Click
            // handler has stored Result; AcceptButton below makes Enter do the same.
            _btnOk = new Button { Text = "OK", Left = 380, Top = 275, Width = 100, DialogResult = DialogResult.OK };

            _btnDodaj.Click += OnDodaj;
            _btnUsun.Click += OnUsun;
            _btnEdytuj.Click += OnEdytuj;
            _btnGora.Click += OnGora;
            _btnDol.Click += OnDol;
            _listBox.DoubleClick += OnEdytuj;
            _btnOk.Click += (s, e) => { Result = new List<EGB_Klasouzytek>(_items); };

            Controls.AddRange(new Control[] { _listBox, _btnDodaj, _btnUsun, _btnEdytuj, _btnGora, _btnDol, _btnOk });
            AcceptButton = _btnOk;
        }

        /// <summary>
        /// Rebuilds every row from _items so ListBox positions always equal _items positions, which
        /// every handler relies on when it reads SelectedIndex. An index outside 0..Count-1, such
        /// as -1 after the list becomes empty, leaves nothing selected.
        /// </summary>
        private void Odswiez(int zaznaczonyIndex)
        {
            _listBox.BeginUpdate();
            _listBox.Items.Clear();
            foreach (EGB_Klasouzytek ku in _items)
                _listBox.Items.Add(OpisKlasouzytku(ku));
            _listBox.EndUpdate();
            if (zaznaczonyIndex >= 0 && zaznaczonyIndex < _listBox.Items.Count)
                _listBox.SelectedIndex = zaznaczonyIndex;
        }

        private void OnDodaj(object sender, System.EventArgs e)
        {
            using (var dlg = new KlasouzytekEditForm(null))
            {
                if (dlg.ShowDialog() == DialogResult.OK && dlg.Result != null)
                {
                    _items.Add(dlg.Result);
                    Odswiez(_items.Count - 1);
                }
            }
        }

        private void OnEdytuj(object sender, System.EventArgs e)
        {
            int idx = _listBox.SelectedIndex;
            // SelectedIndex is -1 when no row is selected, so editing without a selection does
            // nothing.
            if (idx < 0 || idx >= _items.Count) return;
            using (var dlg = new KlasouzytekEditForm(_items[idx]))
            {
                if (dlg.ShowDialog() == DialogResult.OK && dlg.Result != null)
                {
                    _items[idx] = dlg.Result;
                    Odswiez(idx);
                }
            }
        }

        private void OnUsun(object sender, System.EventArgs e)
        {
            int idx = _listBox.SelectedIndex;
            if (idx < 0 || idx >= _items.Count) return;
            _items.RemoveAt(idx);
            // Keeps the selection at the same position, or on the new last row when the last one
            // was removed: with three items, removing index 2 selects index 1; removing the only
            // item yields -1 and no selection.
            int noweIndex = idx < _items.Count ? idx : _items.Count - 1;
            Odswiez(noweIndex);
        }

        private void OnGora(object sender, System.EventArgs e)
        {
            int idx = _listBox.SelectedIndex;
            // Index 0 cannot move up and -1 means no selection, so both return without changes.
            if (idx <= 0) return;
            EGB_Klasouzytek tmp = _items[idx];
            _items[idx] = _items[idx - 1];
            _items[idx - 1] = tmp;
            Odswiez(idx - 1);
        }

        private void OnDol(object sender, System.EventArgs e)
        {
            int idx = _listBox.SelectedIndex;
            // The last row cannot move down: with three items, index 2 fails the check because 2
            // >= 3 - 1.
            if (idx < 0 || idx >= _items.Count - 1) return;
            EGB_Klasouzytek tmp = _items[idx];
            _items[idx] = _items[idx + 1];
            _items[idx + 1] = tmp;
            Odswiez(idx + 1);
        }

        /// <summary>
        /// Builds the row label by appending the OZU symbol and OZK value to the OFU symbol, each
        /// only when present, then " | Pow: " and the area when it differs from default(Area); with
        /// no OZU, no OZK and a default area the label is the OFU symbol alone.
        /// </summary>
        private static string OpisKlasouzytku(EGB_Klasouzytek ku)
        {
            if (ku == null) return "(pusty klasoużytek)";
            string ofuZnak = EGB_OFUConverter.GetZnak(ku.OFU);
            string ozuZnak = ku.OZU.HasValue ? EGB_OZUConverter.GetZnak(ku.OZU.Value) : "";
            string ozkWartosc = ku.OZK.HasValue ? ku.OZK.Value.ToString() : "";
            string pow = ku.powierzchnia != default(Area) ? string.Format(" | Pow: {0}", ku.powierzchnia) : "";
            string wynik = ofuZnak;
            if (!string.IsNullOrEmpty(ozuZnak)) wynik += ozuZnak;
            if (!string.IsNullOrEmpty(ozkWartosc)) wynik += ozkWartosc;
            return wynik + pow;
        }
    }
}
