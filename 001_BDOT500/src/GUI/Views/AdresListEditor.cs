/*
 * Opens a modal AdresListEditorForm from the property grid to edit a list of Link values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using BDOT500.DataModel;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Edits a list of links to property addresses in AdresListEditorForm.
    /// </summary>
    public class AdresListEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            => UITypeEditorEditStyle.Modal;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Anything that is not a List<Link>, null included, opens the form on an empty list.
            using (var form = new AdresListEditorForm(value as List<Link> ?? new List<Link>()))
            {
                // Unless the dialog returns OK, the grid keeps the original value.
                if (form.ShowDialog() != DialogResult.OK) return value;
                return form.Result;
            }
        }
    }
}
