/*
 * A settings dialog for a map project. It opens with values from RenneVio_project.Settings and a
 * caller-supplied submission number. It opens ProjectionSelector_dlg and SelectDataBase_dlg as
 * child dialogs and forwards what they report through its own public events. The identifier grid
 * starts with one row per database name, and the child database dialog can overwrite its cells. On
 * OK that grid becomes the saved Namespaces map. The margin value is written to Settings on every
 * change, but it is saved to disk only when OK calls SaveSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DotSpatial.Projections;
using Library;

namespace BDOT500.ProjektMapy.GUI
{
    /// <summary>
    /// Edits project settings in RenneVio_project.Settings. The margin is written to Settings as soon
    /// as it changes. The identifier grid is stored and saved only on OK. The projection, scale and
    /// submission number are only passed out through events.
    /// </summary>
    public class MapProjectConfiguration_dlg : Form
    {
        private string _terc;
        private string _dbs;

        /// <summary>
        /// Maps display labels to projections. The label shown in Projection_edit is the key whose
        /// value has the same Authority and AuthorityCode as the current projection.
        /// </summary>
        private Dictionary<string, ProjectionInfo> _projections = null;
        public ProjectionInfo SelectedProjection = null;

        private List<string> _scales;

        private ITextProvider _texts;

        public EventHandler<ProjectionSelectedEventArgs> ProjectionSelected;
        public EventHandler<DataBaseEventArgs> DataBaseSelected;
        public EventHandler<TextEventArgs> ZgloszenieNamed;
        public EventHandler<ScaleEventArgs> ScaleSelected;

        private IContainer components = null;
        private Button OK;
        private Label Namespace_Label;
        private Label Projection_label;
        private TextBox Projection_edit;
        private Button Namespace_btn;
        private Button Projection_btn;
        private TextBox NumerZgloszenia_edit;
        private Label NumerZgloszenia_label;
        private DataGridView Namespaces_grid;
        private ComboBox scales_list;
        private Label scale_label;
        private DataGridViewTextBoxColumn NameColumn;
        private DataGridViewTextBoxColumn NamespaceColumn;
        private Label wipeout_label;
        private NumericUpDown wipeoutNumeric;

        /// <summary>
        /// Copied into the submission-number box in OnLoad, so it must be set before the form loads
        /// to appear there.
        /// </summary>
        public String ZgloszenieRobot = "";

        /// <summary>
        /// Creates a new instance of MapProjectConfiguration_dlg.
        /// </summary>
        public MapProjectConfiguration_dlg(
            string terc,
            string dbs,
            Dictionary<string, ProjectionInfo> projections,
            List<string> scales,
            ITextProvider texts,
            ProjectionInfo selectedProjection = null
            )
        {
            this._terc = terc;
            this._dbs = dbs;
            this._projections = projections;
            this._scales = scales;
            this._texts = texts;
            SelectedProjection = selectedProjection;
            // The grid tweaks and SetTexts must follow InitializeComponent, because the controls
            // do not exist before it runs.
            InitializeComponent();
            Namespaces_grid.AllowUserToAddRows = false;
            Namespaces_grid.AllowUserToDeleteRows = false;
            Namespaces_grid.RowTemplate.Height = 25;
            Namespaces_grid.Columns[0].Width = 75;
            SetTexts();
            this.Shown += (s, e) =>
            {
                this.Icon = Properties.Resources.Logo;
            };
        }

        /// <summary>
        /// Shows a dialog to select a projection
        /// </summary>
        private void Projection_btn_Click(object sender, EventArgs e)
        {
            // The current projection is passed in so the selector can preselect the matching
            // entry.
            var psd = new ProjectionSelector_dlg(_projections, _texts, SelectedProjection);
            psd.StartPosition = FormStartPosition.CenterParent;
            psd.ProjectionSelected += this.onProjectionSelected;
            psd.ShowDialog();
        }

        private void onProjectionSelected(object sender, ProjectionSelectedEventArgs e)
        {
            // Listeners of ProjectionSelected run before SelectedProjection is updated, so during
            // the call they still see the previous value on this form.
            this.Projection_edit.Text = e.label;
            ProjectionSelected?.Invoke(this, e);
            SelectedProjection = e.projection;
        }

        /// <summary>
        /// Shows a dialog to select a database
        /// </summary>
        private void Namespace_btn_Click(object sender, EventArgs e)
        {
            var psd = new SelectDataBase_dlg(_terc, _dbs, _texts);
            psd.DataBaseSelected += this.onDBSelected;
            psd.StartPosition = FormStartPosition.CenterParent;
            psd.ShowDialog();
        }

        private void onDBSelected(object sender, DataBaseEventArgs e)
        {
            // Rows 0, 1 and 2 are BDOT500, GESUT and EGIB, in the order OnLoad creates them, so
            // the three database names land beside the matching label.
            Namespaces_grid[1, 0].Value = e.OT_DBName;
            Namespaces_grid[1, 1].Value = e.GESUT_DBName;
            Namespaces_grid[1, 2].Value = e.EGIB_DBName;
            DataBaseSelected?.Invoke(this, e);
        }

        /// <summary>
        /// Raises ZgloszenieNamed with the box's text and rebuilds the Namespaces map from the
        /// grid. It replaces Settings.Namespaces as a whole and saves. The projection and scale are
        /// not written to Settings here.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            ZgloszenieNamed?.Invoke(this, new TextEventArgs(NumerZgloszenia_edit.Text));

            Dictionary<string, string> Namespaces = new Dictionary<string, string>();
            for (int i = 0; i < Namespaces_grid.RowCount; i++)
            {
                object val0 = Namespaces_grid[0, i].Value;
                object val1 = Namespaces_grid[1, i].Value;

                if (val0 != null)
                {
                    string key = val0.ToString();
                    // A row with a name but an empty identifier is stored as "" rather than null.
                    // A row whose name is null is skipped. If a name appears twice, the later row
                    // wins.
                    string value = (val1 != null ? val1.ToString() : null) ?? string.Empty;
                    Namespaces[key] = value;
                }
            }

            RenneVio_project.Settings.Namespaces = Namespaces;

            RenneVio_project.SaveSettings();

            this.Close();
        }

        /// <summary>
        /// OnLoad runs when the form first loads, so it overrides the projection passed to the
        /// constructor with the one stored in Settings.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            SelectedProjection = RenneVio_project.Settings.SelectedProjection;
            if (SelectedProjection != null && _projections != null)
            {
                // Matches by authority and code rather than by reference. With no match,
                // FirstOrDefault gives a pair with a null Key, and the edit box is left empty.
                var selectedProjectionLabel = _projections.FirstOrDefault(p => p.Value.Authority == SelectedProjection.Authority && p.Value.AuthorityCode == SelectedProjection.AuthorityCode);
                this.Projection_edit.Text = selectedProjectionLabel.Key;
            }
            scales_list.Items.AddRange(_scales.ToArray());
            // If the saved scale is in the list, the selection change fires ScaleChanged, so
            // ScaleSelected is raised once while loading.
            scales_list.SelectedItem = RenneVio_project.Settings.Scale;
            NumerZgloszenia_edit.Text = ZgloszenieRobot;
            Namespaces_grid.SuspendLayout();
            Namespaces_grid.Rows.Add(3);
            Namespaces_grid[0, 0].Value = "BDOT500";
            Namespaces_grid[0, 1].Value = "GESUT";
            Namespaces_grid[0, 2].Value = "EGIB";
            // Settings.Namespaces must contain all three keys. Otherwise the dictionary indexer
            // throws KeyNotFoundException.
            Namespaces_grid[1, 0].Value = RenneVio_project.Settings.Namespaces["BDOT500"];
            Namespaces_grid[1, 1].Value = RenneVio_project.Settings.Namespaces["GESUT"];
            Namespaces_grid[1, 2].Value = RenneVio_project.Settings.Namespaces["EGIB"];
            Namespaces_grid.ResumeLayout();
            // The control accepts 1.0 to 2.0, so a stored value outside that range makes this
            // assignment throw ArgumentOutOfRangeException.
            wipeoutNumeric.Value = (decimal)RenneVio_project.Settings.MTextBackground;
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
        }

        private void ScaleChanged(object sender, EventArgs e)
        {
            string scale = (sender as ComboBox).SelectedItem.ToString();
            ScaleSelected?.Invoke(this, new ScaleEventArgs(scale));
        }

        private void wipeoutNumeric_ValueChanged(object sender, EventArgs e)
        {
            // Writes straight to the shared Settings on every change, including the change caused
            // by OnLoad. It reaches disk only if OK later calls SaveSettings.
            RenneVio_project.Settings.MTextBackground = (double)wipeoutNumeric.Value;
        }

        private void SetTexts()
        {
            // Replaces the designer's placeholder texts with strings from the text provider.
            Text = _texts.get("IDS_Maps_Project_Title");
            OK.Text = _texts.get("IDS_Maps_Project_OK");
            Namespace_Label.Text = _texts.get("IDS_Maps_Project_Namespace");
            Projection_label.Text = _texts.get("IDS_Maps_Project_Projection");
            NumerZgloszenia_label.Text = _texts.get("IDS_Maps_Project_Number");
            scale_label.Text = _texts.get("IDS_Maps_Project_Scale");
            wipeout_label.Text = _texts.get("IDS_Maps_Project_Wipeout");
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
        /// Builds the controls. The margin spinner steps by 0.1 between 1 and 2 and shows one
        /// decimal place. OK is the accept button, so Enter triggers OK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.OK = new Button();
            this.Namespace_Label = new Label();
            this.Projection_label = new Label();
            this.Projection_edit = new TextBox();
            this.Namespace_btn = new Button();
            this.Projection_btn = new Button();
            this.NumerZgloszenia_edit = new TextBox();
            this.NumerZgloszenia_label = new Label();
            this.Namespaces_grid = new DataGridView();
            this.NameColumn = new DataGridViewTextBoxColumn();
            this.NamespaceColumn = new DataGridViewTextBoxColumn();
            this.scales_list = new ComboBox();
            this.scale_label = new Label();
            this.wipeout_label = new Label();
            this.wipeoutNumeric = new NumericUpDown();
            ((ISupportInitialize)(this.Namespaces_grid)).BeginInit();
            ((ISupportInitialize)(this.wipeoutNumeric)).BeginInit();
            this.SuspendLayout();
            //
            // OK
            //
            this.OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.OK.Location = new Point(393, 243);
            this.OK.Name = "OK";
            this.OK.Size = new Size(99, 23);
            this.OK.TabIndex = 1;
            this.OK.Text = "Zamknij";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new EventHandler(this.OK_Click);
            //
            // Namespace_Label
            //
            this.Namespace_Label.AutoSize = true;
            this.Namespace_Label.Location = new Point(12, 16);
            this.Namespace_Label.Name = "Namespace_Label";
            this.Namespace_Label.Size = new Size(68, 13);
            this.Namespace_Label.TabIndex = 2;
            this.Namespace_Label.Text = "_namespace";
            //
            // Projection_label
            //
            this.Projection_label.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Projection_label.AutoSize = true;
            this.Projection_label.Location = new Point(12, 112);
            this.Projection_label.Name = "Projection_label";
            this.Projection_label.Size = new Size(116, 13);
            this.Projection_label.TabIndex = 3;
            this.Projection_label.Text = "_układ współrzędnych";
            //
            // Projection_edit
            //
            this.Projection_edit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Projection_edit.Enabled = false;
            this.Projection_edit.Location = new Point(137, 110);
            this.Projection_edit.Name = "Projection_edit";
            this.Projection_edit.Size = new Size(317, 20);
            this.Projection_edit.TabIndex = 5;
            //
            // Namespace_btn
            //
            this.Namespace_btn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Namespace_btn.Location = new Point(460, 16);
            this.Namespace_btn.Name = "Namespace_btn";
            this.Namespace_btn.Size = new Size(32, 23);
            this.Namespace_btn.TabIndex = 6;
            this.Namespace_btn.Text = "...";
            this.Namespace_btn.UseVisualStyleBackColor = true;
            this.Namespace_btn.Click += new EventHandler(this.Namespace_btn_Click);
            //
            // Projection_btn
            //
            this.Projection_btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Projection_btn.Location = new Point(460, 110);
            this.Projection_btn.Name = "Projection_btn";
            this.Projection_btn.Size = new Size(32, 23);
            this.Projection_btn.TabIndex = 7;
            this.Projection_btn.Text = "...";
            this.Projection_btn.UseVisualStyleBackColor = true;
            this.Projection_btn.Click += new EventHandler(this.Projection_btn_Click);
            //
            // NumerZgloszenia_edit
            //
            this.NumerZgloszenia_edit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.NumerZgloszenia_edit.Location = new Point(137, 145);
            this.NumerZgloszenia_edit.Name = "NumerZgloszenia_edit";
            this.NumerZgloszenia_edit.Size = new Size(317, 20);
            this.NumerZgloszenia_edit.TabIndex = 9;
            this.NumerZgloszenia_edit.TextChanged += new EventHandler(this.OnTextChanged);
            //
            // NumerZgloszenia_label
            //
            this.NumerZgloszenia_label.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.NumerZgloszenia_label.AutoSize = true;
            this.NumerZgloszenia_label.Location = new Point(12, 150);
            this.NumerZgloszenia_label.Name = "NumerZgloszenia_label";
            this.NumerZgloszenia_label.Size = new Size(96, 13);
            this.NumerZgloszenia_label.TabIndex = 8;
            this.NumerZgloszenia_label.Text = "_numer zgłoszenia";
            //
            // Namespaces_grid
            //
            this.Namespaces_grid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Namespaces_grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Namespaces_grid.ColumnHeadersVisible = false;
            this.Namespaces_grid.Columns.AddRange(new DataGridViewColumn[] {
                this.NameColumn,
                this.NamespaceColumn});
            this.Namespaces_grid.Location = new Point(137, 16);
            this.Namespaces_grid.Name = "Namespaces_grid";
            this.Namespaces_grid.RowHeadersVisible = false;
            this.Namespaces_grid.ScrollBars = ScrollBars.None;
            this.Namespaces_grid.Size = new Size(317, 75);
            this.Namespaces_grid.TabIndex = 10;
            //
            // NameColumn
            //
            this.NameColumn.HeaderText = "Nazwa";
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.ReadOnly = true;
            this.NameColumn.Resizable = DataGridViewTriState.False;
            this.NameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // NamespaceColumn
            //
            this.NamespaceColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.NamespaceColumn.HeaderText = "ID";
            this.NamespaceColumn.Name = "NamespaceColumn";
            this.NamespaceColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // scales_list
            //
            this.scales_list.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.scales_list.DropDownStyle = ComboBoxStyle.DropDownList;
            this.scales_list.FormattingEnabled = true;
            this.scales_list.Location = new Point(137, 181);
            this.scales_list.Name = "scales_list";
            this.scales_list.Size = new Size(317, 21);
            this.scales_list.TabIndex = 11;
            this.scales_list.SelectedIndexChanged += new EventHandler(this.ScaleChanged);
            //
            // scale_label
            //
            this.scale_label.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.scale_label.AutoSize = true;
            this.scale_label.Location = new Point(12, 183);
            this.scale_label.Name = "scale_label";
            this.scale_label.Size = new Size(38, 13);
            this.scale_label.TabIndex = 12;
            this.scale_label.Text = "_skala";
            //
            // wipeout_label
            //
            this.wipeout_label.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.wipeout_label.AutoSize = true;
            this.wipeout_label.Location = new Point(12, 213);
            this.wipeout_label.Name = "wipeout_label";
            this.wipeout_label.Size = new Size(50, 13);
            this.wipeout_label.TabIndex = 13;
            this.wipeout_label.Text = "_wipeout";
            //
            // wipeoutNumeric
            //
            this.wipeoutNumeric.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.wipeoutNumeric.DecimalPlaces = 1;
            this.wipeoutNumeric.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.wipeoutNumeric.Location = new Point(137, 213);
            this.wipeoutNumeric.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.wipeoutNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.wipeoutNumeric.Name = "wipeoutNumeric";
            this.wipeoutNumeric.Size = new Size(317, 20);
            this.wipeoutNumeric.TabIndex = 15;
            this.wipeoutNumeric.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.wipeoutNumeric.ValueChanged += new EventHandler(this.wipeoutNumeric_ValueChanged);
            //
            // MapProjectConfiguration_dlg
            //
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(504, 273);
            this.Controls.Add(this.wipeoutNumeric);
            this.Controls.Add(this.wipeout_label);
            this.Controls.Add(this.scale_label);
            this.Controls.Add(this.scales_list);
            this.Controls.Add(this.Namespaces_grid);
            this.Controls.Add(this.NumerZgloszenia_edit);
            this.Controls.Add(this.NumerZgloszenia_label);
            this.Controls.Add(this.Projection_btn);
            this.Controls.Add(this.Namespace_btn);
            this.Controls.Add(this.Projection_edit);
            this.Controls.Add(this.Projection_label);
            this.Controls.Add(this.Namespace_Label);
            this.Controls.Add(this.OK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MapProjectConfiguration_dlg";
            this.Text = "Konfiguracja projektu RenneVio";
            this.Load += new EventHandler(this.OnLoad);
            ((ISupportInitialize)(this.Namespaces_grid)).EndInit();
            ((ISupportInitialize)(this.wipeoutNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class ProjectionSelectedEventArgs : EventArgs
    {
        public string label;
        public ProjectionInfo projection;

        public ProjectionSelectedEventArgs(string label, ProjectionInfo projection)
        {
            this.label = label;
            this.projection = projection;
        }
    }
}
