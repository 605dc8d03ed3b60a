/*
 * Dialog that edits a list of strings in a multi-select ListBox with add, remove, edit and move
 * buttons. The ListBox is the working copy. Result starts as a copy of the input list and is
 * replaced from the ListBox items only when OK is clicked, so callers should read it after
 * ShowDialog returns OK. Text entry goes through a small prompt built on demand by
 * ShowInputDialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BDOT500.GUI.Views
{
    public class StringListEditorForm : Form
    {
        public List<string> Result { get; private set; }

        private ListBox _listBox;
        private Button _btnDodaj;
        private Button _btnUsun;
        private Button _btnEdytuj;
        private Button _btnGora;
        private Button _btnDol;
        private Button _btnOk;

        public StringListEditorForm(List<string> lista)
        {
            // Result holds a copy of the input from the start, so it is non-null even if the
            // dialog closes without OK.
            Result = new List<string>(lista);
            InitializeControls();
            foreach (var item in lista)
                _listBox.Items.Add(item);
        }

        private void InitializeControls()
        {
            Text         = "Edytor listy";
            Size         = new Size(420, 345);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition   = FormStartPosition.CenterParent;
            MinimizeBox  = false;
            MaximizeBox  = false;
            Shown       += (s, e) => Icon = Properties.Resources.Logo;

            _listBox = new ListBox
            {
                Left = 10, Top = 10, Width = 280, Height = 290,
                SelectionMode = SelectionMode.MultiExtended
            };

            _btnDodaj   = new Button { Text = "Dodaj",   Left = 300, Top = 10,  Width = 100 };
            _btnUsun     = new Button { Text = "Usuń",    Left = 300, Top = 45,  Width = 100 };
            _btnEdytuj  = new Button { Text = "Edytuj",  Left = 300, Top = 80,  Width = 100 };
            _btnGora   = new Button { Text = "▲",       Left = 300, Top = 130, Width = 47 };
            _btnDol    = new Button { Text = "▼",       Left = 353, Top = 130, Width = 47 };
            // Only OK carries a DialogResult; closing the window any other way gives a different
            // result, which StringListEditor treats as cancel.
            _btnOk      = new Button { Text = "OK",      Left = 300, Top = 275, Width = 100,
                                       DialogResult = DialogResult.OK };

            _btnDodaj.Click   += OnDodaj;
            _btnUsun.Click   += OnUsun;
            _btnEdytuj.Click  += OnEdytuj;
            _btnGora.Click += OnGora;
            _btnDol.Click  += OnDol;
            _btnOk.Click      += (s, e) =>
            {
                // Every item is added as a string by the constructor and the handlers, so this
                // cast holds for the whole list.
                Result = _listBox.Items.Cast<string>().ToList();
            };

            Controls.AddRange(new Control[]
            {
                _listBox, _btnDodaj, _btnUsun, _btnEdytuj, _btnGora, _btnDol, _btnOk
            });

            AcceptButton = _btnOk;
        }

        private void OnDodaj(object sender, EventArgs e)
        {
            var value = ShowInputDialog("Nowa wartość:", "Dodaj", "");
            if (value != null)
                _listBox.Items.Add(value);
        }

        private void OnEdytuj(object sender, EventArgs e)
        {
            // With several rows selected the user is told to pick one; with none selected the
            // method just returns.
            if (_listBox.SelectedItems.Count > 1)
            {
                MessageBox.Show("Nie można edytować wielu elementów jednocześnie.",
                    "Edycja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (_listBox.SelectedItems.Count != 1) return;

            int index = _listBox.SelectedIndex;
            var oldValue = _listBox.Items[index].ToString();
            var newValue = ShowInputDialog("Edytuj wartość:", "Edytuj", oldValue);
            if (newValue != null)
            {
                _listBox.Items[index] = newValue;
                // The edited row is selected again after its item is replaced, leaving the changed
                // entry highlighted.
                _listBox.SelectedIndex = index;
            }
        }

        private void OnUsun(object sender, EventArgs e)
        {
            // Indices are removed from highest to lowest so earlier removals do not shift
            // positions still to be removed; with 1 and 3 selected, 3 goes first, then 1.
            var selected = _listBox.SelectedIndices.Cast<int>()
                .OrderByDescending(i => i)
                .ToList();
            foreach (int i in selected)
                _listBox.Items.RemoveAt(i);
        }

        private void OnGora(object sender, EventArgs e)
        {
            var selected = _listBox.SelectedIndices.Cast<int>()
                .OrderBy(i => i)
                .ToList();
            // Nothing moves when the topmost selected row is already first, so a selected block at
            // the top stays whole.
            if (selected.Count == 0 || selected[0] == 0) return;

            // Ascending order moves each row over the one above it; with items a,b,c,d and c,d
            // selected, the steps give a,c,b,d then a,c,d,b.
            foreach (int i in selected)
            {
                var item = _listBox.Items[i];
                _listBox.Items.RemoveAt(i);
                _listBox.Items.Insert(i - 1, item);
            }
            // The selection is rebuilt from the saved indices, each one shifted up by a row to
            // follow the moved items.
            _listBox.SelectedIndices.Clear();
            foreach (int i in selected)
                _listBox.SelectedIndices.Add(i - 1);
        }

        private void OnDol(object sender, EventArgs e)
        {
            var selected = _listBox.SelectedIndices.Cast<int>()
                .OrderByDescending(i => i)
                .ToList();
            // Nothing moves when the lowest selected row is already last.
            if (selected.Count == 0 || selected[0] == _listBox.Items.Count - 1) return;

            // Descending order moves the lowest row first; with four items and rows 1 and 2
            // selected, 2 moves to 3, then 1 moves to 2.
            foreach (int i in selected)
            {
                var item = _listBox.Items[i];
                _listBox.Items.RemoveAt(i);
                _listBox.Items.Insert(i + 1, item);
            }
            _listBox.SelectedIndices.Clear();
            foreach (int i in selected)
                _listBox.SelectedIndices.Add(i + 1);
        }

        private static string ShowInputDialog(string prompt, string title,
            string defaultValue = "")
        {
            var form = new Form
            {
                Text            = title,
                Size            = new Size(340, 130),
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition   = FormStartPosition.CenterParent,
                MinimizeBox     = false,
                MaximizeBox     = false
            };

            var label   = new Label  { Text = prompt, Left = 10, Top = 10, Width = 300 };
            var input   = new TextBox { Left = 10, Top = 30, Width = 300, Text = defaultValue };
            var btnOk   = new Button { Text = "OK", Left = 235, Top = 60, Width = 75,
                                        DialogResult = DialogResult.OK };

            form.Controls.AddRange(new Control[] { label, input, btnOk });
            form.AcceptButton = btnOk;

            // Closing the prompt without OK and confirming an empty text both give null, so an
            // empty string is never added or stored by an edit.
            return form.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(input.Text)
                ? input.Text
                : null;
        }
    }
}
