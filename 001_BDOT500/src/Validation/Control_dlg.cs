/*
 * Lets the user toggle three flags held in a caller's dictionary under LocalID, Referenced and
 * Attributes. The flags are written back into that same dictionary when Save is clicked.
 */
using Library;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BDOT500.Validation
{
    public partial class Control_dlg : Form
    {
        private Dictionary<string, bool> controlList;
        public Control_dlg(ref Dictionary<string, bool> controlList, ITextProvider txt)
        {
            InitializeComponent();

            this.controlList = controlList;

            // The dictionary must already hold all three keys, or the indexer throws
            // KeyNotFoundException.
            CB_LocalID .Checked = controlList["LocalID"];
            CB_Referenced.Checked = controlList["Referenced"];
            CB_Attributes.Checked = controlList["Attributes"];

            CB_LocalID.Text = txt.get("IDS_Control_Form_LocalID");
            CB_Referenced.Text = txt.get("IDS_Control_Form_Referenced");
            CB_Attributes.Text = txt.get("IDS_Control_Form_Attributes");
            Save_button.Text = txt.get("IDS_Save");
            Text = txt.get("IDS_Control_Form_Title");
        }

        /// <summary>
        /// Save is both the Accept and the Cancel button, so Enter and Escape also store the flags
        /// before closing.
        /// </summary>
        private void Save_button_Click(object sender, EventArgs e)
        {
            controlList["LocalID"] = CB_LocalID.Checked;
            controlList["Referenced"] = CB_Referenced.Checked;
            controlList["Attributes"] = CB_Attributes.Checked;
        }


    }
}
