namespace BDOT500.TXT
{
    partial class ImportPointsFromTXT_dlg
    {
        private System.ComponentModel.IContainer components = null;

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
            this.L_ColumnOrder = new System.Windows.Forms.Label();
            this.CB_ColumnOrder = new System.Windows.Forms.ComboBox();
            this.CB_Separator = new System.Windows.Forms.ComboBox();
            this.L_Separator = new System.Windows.Forms.Label();
            this.TB_filepath = new System.Windows.Forms.TextBox();
            this.B_chooseFilepath = new System.Windows.Forms.Button();
            this.GB_filepath = new System.Windows.Forms.GroupBox();
            this.B_Import = new System.Windows.Forms.Button();
            this.b_close = new System.Windows.Forms.Button();
            this.GB_filepath.SuspendLayout();
            this.SuspendLayout();
            // 
            // L_ColumnOrder
            // 
            this.L_ColumnOrder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.L_ColumnOrder.AutoSize = true;
            this.L_ColumnOrder.Location = new System.Drawing.Point(15, 16);
            this.L_ColumnOrder.Name = "L_ColumnOrder";
            this.L_ColumnOrder.Size = new System.Drawing.Size(73, 13);
            this.L_ColumnOrder.TabIndex = 0;
            this.L_ColumnOrder.Text = "_columnOrder";
            // 
            // CB_ColumnOrder
            // 
            this.CB_ColumnOrder.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.CB_ColumnOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_ColumnOrder.FormattingEnabled = true;
            this.CB_ColumnOrder.Location = new System.Drawing.Point(177, 13);
            this.CB_ColumnOrder.Name = "CB_ColumnOrder";
            this.CB_ColumnOrder.Size = new System.Drawing.Size(195, 21);
            this.CB_ColumnOrder.TabIndex = 12;
            // 
            // CB_Separator
            // 
            this.CB_Separator.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.CB_Separator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Separator.FormattingEnabled = true;
            this.CB_Separator.Location = new System.Drawing.Point(177, 40);
            this.CB_Separator.Name = "CB_Separator";
            this.CB_Separator.Size = new System.Drawing.Size(195, 21);
            this.CB_Separator.TabIndex = 14;
            // 
            // L_Separator
            // 
            this.L_Separator.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.L_Separator.AutoSize = true;
            this.L_Separator.Location = new System.Drawing.Point(15, 43);
            this.L_Separator.Name = "L_Separator";
            this.L_Separator.Size = new System.Drawing.Size(57, 13);
            this.L_Separator.TabIndex = 13;
            this.L_Separator.Text = "_separator";
            // 
            // TB_filepath
            // 
            this.TB_filepath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TB_filepath.Location = new System.Drawing.Point(6, 19);
            this.TB_filepath.Name = "TB_filepath";
            this.TB_filepath.ReadOnly = true;
            this.TB_filepath.Size = new System.Drawing.Size(310, 20);
            this.TB_filepath.TabIndex = 15;
            // 
            // B_chooseFilepath
            // 
            this.B_chooseFilepath.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.B_chooseFilepath.Location = new System.Drawing.Point(322, 19);
            this.B_chooseFilepath.Name = "B_chooseFilepath";
            this.B_chooseFilepath.Size = new System.Drawing.Size(32, 23);
            this.B_chooseFilepath.TabIndex = 16;
            this.B_chooseFilepath.Text = "...";
            this.B_chooseFilepath.UseVisualStyleBackColor = true;
            this.B_chooseFilepath.Click += new System.EventHandler(this.B_chooseFilepath_Click);
            // 
            // GB_filepath
            // 
            this.GB_filepath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_filepath.Controls.Add(this.B_chooseFilepath);
            this.GB_filepath.Controls.Add(this.TB_filepath);
            this.GB_filepath.Location = new System.Drawing.Point(12, 67);
            this.GB_filepath.Name = "GB_filepath";
            this.GB_filepath.Size = new System.Drawing.Size(360, 48);
            this.GB_filepath.TabIndex = 18;
            this.GB_filepath.TabStop = false;
            this.GB_filepath.Text = "_filepath";
            // 
            // B_Import
            // 
            this.B_Import.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.B_Import.Location = new System.Drawing.Point(12, 124);
            this.B_Import.Name = "B_Import";
            this.B_Import.Size = new System.Drawing.Size(360, 23);
            this.B_Import.TabIndex = 19;
            this.B_Import.Text = "_import";
            this.B_Import.UseVisualStyleBackColor = true;
            this.B_Import.Click += new System.EventHandler(this.B_Import_Click);
            // 
            // b_close
            // 
            this.b_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_close.Location = new System.Drawing.Point(273, -4);
            this.b_close.Name = "b_close";
            this.b_close.Size = new System.Drawing.Size(1, 1);
            this.b_close.TabIndex = 20;
            this.b_close.Text = "button1";
            this.b_close.UseVisualStyleBackColor = true;
            this.b_close.Click += new System.EventHandler(this.b_close_Click);
            // 
            // ImportPointsFromTXT_dlg
            // 
            this.AcceptButton = this.B_Import;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_close;
            this.ClientSize = new System.Drawing.Size(384, 161);
            this.Controls.Add(this.b_close);
            this.Controls.Add(this.B_Import);
            this.Controls.Add(this.GB_filepath);
            this.Controls.Add(this.CB_Separator);
            this.Controls.Add(this.L_Separator);
            this.Controls.Add(this.CB_ColumnOrder);
            this.Controls.Add(this.L_ColumnOrder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportPointsFromTXT_dlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ImportPointsFromTXT_dlg";
            this.GB_filepath.ResumeLayout(false);
            this.GB_filepath.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label L_ColumnOrder;
        private System.Windows.Forms.ComboBox CB_ColumnOrder;
        private System.Windows.Forms.ComboBox CB_Separator;
        private System.Windows.Forms.Label L_Separator;
        private System.Windows.Forms.TextBox TB_filepath;
        private System.Windows.Forms.Button B_chooseFilepath;
        private System.Windows.Forms.GroupBox GB_filepath;
        private System.Windows.Forms.Button B_Import;
        private System.Windows.Forms.Button b_close;
    }
}
