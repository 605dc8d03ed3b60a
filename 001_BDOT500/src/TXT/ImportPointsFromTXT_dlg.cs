/*
 * Dialog for choosing a text file, a column-order code and a separator before an import. It takes
 * its initial state from the static TXTImport_Settings. On a successful import it writes the
 * choices back there and closes with DialogResult.OK, so the caller can read the settings and the
 * next dialog opens prefilled. _path holds the chosen file and is the only thing the import button
 * requires.
 */
using BDOT500.Properties;
using Library;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BDOT500.TXT
{
    public partial class ImportPointsFromTXT_dlg : Form
    {
        /// <summary>
        /// Starts as the saved path and changes only when a file is picked in the open-file dialog.
        /// </summary>
        public string _path;
        ITextProvider _texts;
        private void B_Import_Click(object sender, EventArgs e)
        {            
            if (!string.IsNullOrEmpty(_path))
            {
                // With ValueMember set to Value, SelectedValue is the char. The pair branch covers
                // a selected item that is not a char, and if neither matches, SplitChar keeps its
                // earlier value.
                if (CB_Separator.SelectedValue is char sep)
                {
                    TXTImport_Settings.SplitChar = sep;
                }
                else if (CB_Separator.SelectedItem is KeyValuePair<string, char> pair)
                {
                    TXTImport_Settings.SplitChar = pair.Value;
                }

                    TXTImport_Settings.Mode = CB_ColumnOrder.SelectedItem.ToString();
                TXTImport_Settings.FilePath = _path;
                DialogResult = DialogResult.OK;
            }
            else
            {
                // Without a file nothing is saved and the dialog closes as Cancel.
                MessageBox.Show(_texts.get("IDS_ImportTXT_NoFileSelected"));
                DialogResult = DialogResult.Cancel;
            }            
            Close();
        }

        /// <summary>
        /// The designer makes this a 1×1 button and the form's CancelButton, so Escape closes the
        /// dialog with Cancel.
        /// </summary>
        private void b_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeFields()
        {            
            // Codes must match the cases in ReadValuesFromTXT.ReadLine; the first one, NXYZD, is
            // the fallback selection.
            CB_ColumnOrder.Items.AddRange(new object[]
            {
                "NXYZD",
                "NYXZD",
                "XYZND",
                "YXZND",
                "XYND",
                "YXND",
                "NXYD",
                "NYXD",
                "XYD",
                "YXD"
            });

            List<KeyValuePair<string, char>> separatorSource = new List<KeyValuePair<string, char>>
            {
            new KeyValuePair<string, char>(_texts.get("IDS_ImportTXT_Space"), ' '),
            new KeyValuePair<string, char>("[Tab]", '\t'),
            new KeyValuePair<string, char>(";", ';'),
            new KeyValuePair<string, char>(":", ':'),
            new KeyValuePair<string, char>(",", ',')
            };


            CB_Separator.DisplayMember = "Key";
            CB_Separator.ValueMember = "Value";
            CB_Separator.DataSource = separatorSource;

            // A saved mode is restored only if it is still one of the listed codes.
            if (!string.IsNullOrEmpty(TXTImport_Settings.Mode) && CB_ColumnOrder.Items.Contains(TXTImport_Settings.Mode))
            {
                CB_ColumnOrder.SelectedItem = TXTImport_Settings.Mode;
            }
            else
            {
                CB_ColumnOrder.SelectedIndex = 0;
            }

            // An unset char property reads as '\0', so when nothing is saved the selection falls
            // back to the first entry, space.
            if (TXTImport_Settings.SplitChar != '\0')
            {
                CB_Separator.SelectedValue = TXTImport_Settings.SplitChar;
            }
            else
            {
                CB_Separator.SelectedValue = separatorSource[0].Value;
            }

            TB_filepath.Text = TXTImport_Settings.FilePath ?? "";

            Text = _texts.get("IDS_ImportTXT_Title");
            L_ColumnOrder.Text = _texts.get("IDS_ImportTXT_ColumnOrder");
            L_Separator.Text = _texts.get("IDS_ImportTXT_Separator");
            GB_filepath.Text = _texts.get("IDS_ImportTXT_Filepath");
            B_Import.Text = _texts.get("IDS_ImportTXT_ImportButton");
        }

 
        public ImportPointsFromTXT_dlg(ITextProvider texts)
        {
            _texts = texts;
            _path = TXTImport_Settings.FilePath;

            // InitializeFields uses the controls, so it must run after InitializeComponent.
            InitializeComponent();

            InitializeFields();

            Shown += (s, e) =>
            {
                Icon = Resources.Logo;

            };
        }

        private void B_chooseFilepath_Click(object sender, EventArgs e)
        {
            AskForFileToLoadTXT();
            // If the user cancels the file dialog, _path is unchanged and the box shows the
            // previous path again.
            TB_filepath.Text = _path;
        }

        private void AskForFileToLoadTXT()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "TXT Files(*.txt)|*.txt|All Files(*.*)|*.*";
                dlg.DefaultExt = "txt";
                dlg.Title = _texts.get("IDS_ImportTXT_TitleFileDialog");

                dlg.FileName = "";
                if (dlg.ShowDialog() != DialogResult.OK) return;

                _path = dlg.FileName;
            }
        }
    }
}
