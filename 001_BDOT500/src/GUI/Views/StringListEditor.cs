/*
 * Modal property-grid editor for a List<string>. It opens StringListEditorForm on a copy of the
 * current list and returns the form's Result only after OK; otherwise the untouched value is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace BDOT500.GUI.Views
{
    public class StringListEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            => UITypeEditorEditStyle.Modal;

        public override object EditValue(
            ITypeDescriptorContext context,
            IServiceProvider provider,
            object value)
        {
            // Null or a value of another type opens an empty list.
            using (var form = new StringListEditorForm(
                new List<string>(value as List<string> ?? new List<string>())))
            {
                if (form.ShowDialog() == DialogResult.OK)
                    return form.Result;
            }
            return value;
        }
    }
}
