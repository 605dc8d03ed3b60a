namespace BDOT500.Validation
{
    partial class Control_dlg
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
            this.CB_LocalID = new System.Windows.Forms.CheckBox();
            this.CB_Referenced = new System.Windows.Forms.CheckBox();
            this.CB_Attributes = new System.Windows.Forms.CheckBox();
            this.Save_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CB_LocalID
            // 
            this.CB_LocalID.AutoSize = true;
            this.CB_LocalID.Location = new System.Drawing.Point(13, 13);
            this.CB_LocalID.Name = "CB_LocalID";
            this.CB_LocalID.Size = new System.Drawing.Size(65, 17);
            this.CB_LocalID.TabIndex = 0;
            this.CB_LocalID.Text = "_localID";
            this.CB_LocalID.UseVisualStyleBackColor = true;
            // 
            // CB_Referenced
            // 
            this.CB_Referenced.AutoSize = true;
            this.CB_Referenced.Location = new System.Drawing.Point(13, 36);
            this.CB_Referenced.Name = "CB_Referenced";
            this.CB_Referenced.Size = new System.Drawing.Size(83, 17);
            this.CB_Referenced.TabIndex = 1;
            this.CB_Referenced.Text = "_referenced";
            this.CB_Referenced.UseVisualStyleBackColor = true;
            // 
            // CB_Attributes
            // 
            this.CB_Attributes.AutoSize = true;
            this.CB_Attributes.Location = new System.Drawing.Point(13, 59);
            this.CB_Attributes.Name = "CB_Attributes";
            this.CB_Attributes.Size = new System.Drawing.Size(75, 17);
            this.CB_Attributes.TabIndex = 2;
            this.CB_Attributes.Text = "_attributes";
            this.CB_Attributes.UseVisualStyleBackColor = true;
            // 
            // Save_button
            // 
            this.Save_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Save_button.Location = new System.Drawing.Point(90, 80);
            this.Save_button.Name = "Save_button";
            this.Save_button.Size = new System.Drawing.Size(100, 25);
            this.Save_button.TabIndex = 3;
            this.Save_button.Text = "Zapisz";
            this.Save_button.UseVisualStyleBackColor = true;
            this.Save_button.Click += new System.EventHandler(this.Save_button_Click);
            // 
            // Control_dlg
            // 
            this.AcceptButton = this.Save_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Save_button;
            this.ClientSize = new System.Drawing.Size(264, 111);
            this.Controls.Add(this.Save_button);
            this.Controls.Add(this.CB_Attributes);
            this.Controls.Add(this.CB_Referenced);
            this.Controls.Add(this.CB_LocalID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Control_dlg";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Control_dlg";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox CB_LocalID;
        private System.Windows.Forms.CheckBox CB_Referenced;
        private System.Windows.Forms.CheckBox CB_Attributes;
        private System.Windows.Forms.Button Save_button;
    }
}
