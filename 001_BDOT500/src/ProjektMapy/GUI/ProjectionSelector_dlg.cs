/*
 * A modal picker that lists the projection labels in a drop-down and preselects the entry matching
 * a given projection. On confirmation it looks the chosen label up in the dictionary, stores the
 * result in SelectedProjection and raises ProjectionSelected. The dialog then closes with
 * DialogResult.OK. With nothing selected it shows a warning and stays open.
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
    /// A Projection Selection Form
    /// </summary>
    public class ProjectionSelector_dlg : Form
    {
        private Dictionary<string, ProjectionInfo> _projections;

        public EventHandler<ProjectionSelectedEventArgs> ProjectionSelected;

        private ITextProvider _texts;

        private IContainer components = null;
        private ComboBox Projection_combo;
        private Button OK;

        /// <summary>
        /// Creates a new instance of ProjectionSelector_dlg.
        /// </summary>
        public ProjectionSelector_dlg(
            Dictionary<string, ProjectionInfo> projections,
            ITextProvider texts,
            ProjectionInfo selectedProjection = null
            )
        {
            _projections = projections;
            _texts = texts;
            // Only seeds the preselection in Load. It is overwritten when the user confirms.
            SelectedProjection = selectedProjection;
            InitializeComponent();
            SetTexts();
            this.Shown += (s, e) =>
            {
                this.Icon = Properties.Resources.Logo;
            };
        }

        /// <summary>
        /// The ProjectionInfo that was selected by the user
        /// </summary>
        public ProjectionInfo SelectedProjection { get; private set; }

        private void ProjectionSelectionForm_Load(object sender, EventArgs e)
        {
            // The keys serve as both display text and lookup key, so OK_Click can map the chosen
            // item straight back to its ProjectionInfo.
            Projection_combo.Items.AddRange(_projections.Keys.ToArray());
            // select first element if possible
            if (Projection_combo.Items.Count > 0)
            {
                Projection_combo.SelectedIndex = 0;
            }
            if (SelectedProjection != null && _projections != null)
            {
                // Matches on Authority and AuthorityCode, so an equal projection held in a
                // different instance is still found. Setting SelectedItem here replaces the
                // first-item default.
                var selectedProjectionLabel = _projections.FirstOrDefault(p => p.Value.Authority == SelectedProjection.Authority && p.Value.AuthorityCode == SelectedProjection.AuthorityCode);
                Projection_combo.SelectedItem = selectedProjectionLabel.Key;
            }
        }

        private void OK_Click(object sender, EventArgs e)
        {
            if (Projection_combo.SelectedItem != null)
            {
                string key = Projection_combo.SelectedItem.ToString();
                SelectedProjection = _projections[key];
                // The handler runs while this dialog is still open, before DialogResult is set and
                // Close is called.
                ProjectionSelected?.Invoke(this, new ProjectionSelectedEventArgs(key, SelectedProjection));
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // The dialog stays open and no event is raised, so the caller's projection is
                // unchanged.
                MessageBox.Show(_texts.get("IDS_Maps_SelectProjection"), _texts.get("IDS_Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void SetTexts()
        {
            Text = _texts.get("IDS_Maps_Project_SelectProjection_Title");
            OK.Text = _texts.get("IDS_Maps_Project_Select");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Projection_combo = new ComboBox();
            this.OK = new Button();
            this.SuspendLayout();
            //
            // Projection_combo
            //
            this.Projection_combo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Projection_combo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Projection_combo.FormattingEnabled = true;
            this.Projection_combo.Location = new Point(12, 12);
            this.Projection_combo.Name = "Projection_combo";
            this.Projection_combo.Size = new Size(344, 21);
            this.Projection_combo.TabIndex = 0;
            //
            // OK
            //
            this.OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.OK.Location = new Point(281, 42);
            this.OK.Name = "OK";
            this.OK.Size = new Size(75, 23);
            this.OK.TabIndex = 1;
            this.OK.Text = "Wybierz";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new EventHandler(this.OK_Click);
            //
            // ProjectionSelector_dlg
            //
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(368, 70);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Projection_combo);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectionSelector_dlg";
            this.Text = "ProjectionSelector_dlg";
            this.Load += new EventHandler(this.ProjectionSelectionForm_Load);
            this.ResumeLayout(false);
        }
    }
}
