/*
 * A modal property-grid editor for DateTime values. It shows DateTimePickerForm seeded with the
 * current value and returns the picked value only when the dialog ends with OK. Without an editor
 * service, or on cancel, it returns the original value.
 */
using System;
using System.Windows.Forms.Design;
using BDOT500.GUI.Views;

namespace BDOT500.GUI.Views
{
    public class NullableDateTimeEditor : System.Drawing.Design.UITypeEditor
    {
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            // Outside a grid that provides IWindowsFormsEditorService, as with a null provider, no
            // dialog can be shown.
            IWindowsFormsEditorService editorService = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (editorService == null) return value;

            // A boxed DateTime becomes a nullable with that value; null or any other type gives
            // null.
            DateTime? currentValue = value as DateTime?;
            using (var form = new DateTimePickerForm(currentValue))
            {
                // ShowDialog runs through the editor service so the dialog is modal to the grid.
                if (editorService.ShowDialog(form) == System.Windows.Forms.DialogResult.OK)
                {
                    return form.SelectedDateTime;
                }
            }
            // Reached on cancel or any result other than OK, keeping the old value.
            return value;
        }
    }
}
