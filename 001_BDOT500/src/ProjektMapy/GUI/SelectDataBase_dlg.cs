/*
 * Loads TERC data and a database catalogue when constructed, then searches them as the county name
 * is typed. Each match joins a county with its databases into anonymous rows of county, name and
 * description bound to the grid. Both OK and a double-click read columns 1 and 2 of the selected
 * rows and sort the names into main, GESUT and EGIB slots by the description text. They then raise
 * DataBaseSelected and close. Captions come from the text provider after the designer has built
 * the controls.
 */
using BDOT500.Services.DataBaseProfviders;
using BDOT500.Teryt;
using Library;
using System;
using System.Linq;
using System.Windows.Forms;

namespace BDOT500.ProjektMapy.GUI
{
    /// <summary>
    /// Lists the databases of every county whose name matches the typed fragment and raises
    /// DataBaseSelected with the main, GESUT and EGIB database names taken from the chosen rows.
    /// </summary>
    public class SelectDataBase_dlg : Form
    {
        /// <summary>
        /// A public delegate field that stays null until a handler is attached; both OK and the
        /// double-click invoke it with ?. so having no handler is allowed.
        /// </summary>
        public EventHandler<DataBaseEventArgs> DataBaseSelected;
        TERC terc;
        DBFinder dbs;
        private ITextProvider _texts;

        private System.ComponentModel.IContainer components = null;
        private DataGridView BazyDanych_grid;
        private Label PowiatName_Label;
        private TextBox PowiatName_Edit;
        private Button OK;

        public SelectDataBase_dlg(string tercPath, string dbsPath, ITextProvider texts)
        {
            terc = TerytFactory.LoadData(tercPath);
            // DBFinder receives the loaded TERC data, so the load must come first.
            dbs = new DBFinder(terc, dbsPath);
            _texts = texts;
            InitializeComponent();
            // Must run after InitializeComponent, which creates the controls it writes to.
            SetTexts();
            Shown += (s, e) => Icon = Properties.Resources.Logo;
        }

        void OnTextChanged(object sender, EventArgs e)
        {
            // Blank text clears the grid, a single character is ignored and leaves the previous
            // rows, and two or more characters search: "K" keeps the old results, "Kr" searches.
            var fraginentPowiatu = PowiatName_Edit.Text;

            if (String.IsNullOrWhiteSpace(fraginentPowiatu))
            {
                BazyDanych_grid.DataSource = null;
            }

            else if (fraginentPowiatu.Length < 2)
                return;

            else
                WyszukajIPokazPowiaty(fraginentPowiatu);
        }

        private void WyszukajIPokazPowiaty(string fragment)
        {
            // ByPowiat looks databases up by county name, so the filter on KodPowiatu keeps only
            // those whose code equals this county's own code.
            var dane = terc.PowiatyLike(fragment)
                .SelectMany(p => dbs.ByPowiat(p.Nazwa).Where(baza => baza.KodPowiatu == p.Kod)
                .Select(baza => new
                {
                    NazwaPowiatu = p.Nazwa + " (" + terc.Wojewodztwo(p.KodWojewodztwa).Nazwa + ")",
                    baza.NazwaBazy,
                    baza.OpisBazy
                }))
                .ToList();

            BazyDanych_grid.DataSource = dane;
            // Guards the column lookups below for the case where binding generated no columns.
            if (BazyDanych_grid.Columns.Count > 0)
            {
                // These column keys are the anonymous type's property names, so renaming those
                // properties breaks the lookups.
                BazyDanych_grid.Columns["NazwaPowiatu"].HeaderText = "Nazwa Powiatu";
                BazyDanych_grid.Columns["NazwaPowiatu"].Width = 100;
                BazyDanych_grid.Columns["NazwaBazy"].HeaderText = "NazwaBazy Danych";
                BazyDanych_grid.Columns["NazwaBazy"].Width = 100;
                BazyDanych_grid.Columns["OpisBazy"].HeaderText = "Opis  Bazy Danych";
                BazyDanych_grid.Columns["OpisBazy"].Width = 200;
                BazyDanych_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
        }

        private void OK_Click(object sender, EventArgs e)
        {
            // Domyœlne wartoœci
            String baza = String.Empty;
            String opisEGIB = String.Empty;
            String opisGESUT = String.Empty;

            // Sprawdzenie czy jakiœ wiersz by³ wybrany
            if (BazyDanych_grid.SelectedCells.Count == 0)
            {
                this.Close();
                return;
            }

            // Pobranie danych z wybranej komórki
            foreach (DataGridViewCell cell in BazyDanych_grid.SelectedCells)
            {
                // Indices 1 and 2 follow the anonymous type's property order: NazwaPowiatu,
                // NazwaBazy, OpisBazy.
                var opisBazaCell = BazyDanych_grid[2, cell.RowIndex];
                var nazwaBazaCell = BazyDanych_grid[1, cell.RowIndex];

                // Pominiêcie pustych kolumn
                if (opisBazaCell.Value != null)
                {
                    // Przypisanie wartoœci z kolumny 1 do odpowiednich sk³adowych
                    string opisBazaText = opisBazaCell.Value.ToString();
                    // EGIB is tested before GESUT with a case-sensitive Contains, so a description
                    // mentioning both fills the EGIB slot; any other text fills the main database
                    // slot.
                    if (opisBazaText.Contains("EGIB"))
                        opisEGIB = nazwaBazaCell.Value.ToString();
                    else if (opisBazaText.Contains("GESUT"))
                        opisGESUT = nazwaBazaCell.Value.ToString();
                    else
                        baza = nazwaBazaCell.Value.ToString();
                }
            }

            // Wywo³anie zdarzenia i zamkniêcie okna
            DataBaseSelected?.Invoke(this, new DataBaseEventArgs(baza, opisGESUT, opisEGIB));
            Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OnCellDblClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Uses the first selected cell only, so a double-click fills at most one of the three
            // names; it needs at least one selected cell.
            var cell = BazyDanych_grid.SelectedCells[0];

            String baza = String.Empty;
            String opisEGIB = String.Empty;
            String opisGESUT = String.Empty;

            var opisBazaCell = BazyDanych_grid[2, cell.RowIndex];
            var nazwaBazaCell = BazyDanych_grid[1, cell.RowIndex];

            // A row with a null description is skipped, as in OK_Click.
            if (opisBazaCell.Value != null)
            {
                string opisBazaText = opisBazaCell.Value.ToString();

                if (opisBazaText.Contains("EGIB"))
                    opisEGIB = nazwaBazaCell.Value.ToString();
                else if (opisBazaText.Contains("GESUT"))
                    opisGESUT = nazwaBazaCell.Value.ToString();
                else
                    baza = nazwaBazaCell.Value.ToString();
            }

            // Unlike OK, the event is raised even when the description was null, carrying three
            // empty names.
            DataBaseSelected?.Invoke(this, new DataBaseEventArgs(baza, opisGESUT, opisEGIB));

            this.Close();
        }
        private void SetTexts()
        {
            // Replaces the placeholder caption and button text set in InitializeComponent with
            // provider texts looked up by key.
            Text = _texts.get("IDS_Maps_Project_SelectDatabase_Title");
            OK.Text = _texts.get("IDS_Maps_Project_Select");
            this.PowiatName_Label.Text = _texts.get("IDS_Maps_Project_DistrictName");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid is anchored on all sides so it grows with the form, and OK
        /// stays at the bottom right and also serves as the form's AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.BazyDanych_grid = new System.Windows.Forms.DataGridView();
            this.PowiatName_Label = new System.Windows.Forms.Label();
            this.PowiatName_Edit = new System.Windows.Forms.TextBox();
            this.OK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.BazyDanych_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // BazyDanych_grid
            // 
            this.BazyDanych_grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BazyDanych_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BazyDanych_grid.Location = new System.Drawing.Point(15, 35);
            this.BazyDanych_grid.Name = "BazyDanych_grid";
            this.BazyDanych_grid.Size = new System.Drawing.Size(539, 186);
            this.BazyDanych_grid.TabIndex = 0;
            this.BazyDanych_grid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnCellDblClick);
            // 
            // PowiatName_Label
            // 
            this.PowiatName_Label.AutoSize = true;
            this.PowiatName_Label.Location = new System.Drawing.Point(12, 9);
            this.PowiatName_Label.Name = "PowiatName_Label";
            this.PowiatName_Label.Size = new System.Drawing.Size(111, 13);
            this.PowiatName_Label.TabIndex = 1;
            this.PowiatName_Label.Text = "Podaj nazwę powiatu:";
            // 
            // PowiatName_Edit
            // 
            this.PowiatName_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PowiatName_Edit.Location = new System.Drawing.Point(131, 9);
            this.PowiatName_Edit.Name = "PowiatName_Edit";
            this.PowiatName_Edit.Size = new System.Drawing.Size(423, 20);
            this.PowiatName_Edit.TabIndex = 2;
            this.PowiatName_Edit.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // OK
            // 
            this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OK.Location = new System.Drawing.Point(408, 227);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(146, 23);
            this.OK.TabIndex = 3;
            this.OK.Text = "_wybierz";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // SelectDataBase_dlg
            // 
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 259);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.PowiatName_Edit);
            this.Controls.Add(this.PowiatName_Label);
            this.Controls.Add(this.BazyDanych_grid);
            this.Name = "SelectDataBase_dlg";
            this.Text = "MapProject_dlg";
            ((System.ComponentModel.ISupportInitialize)(this.BazyDanych_grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
