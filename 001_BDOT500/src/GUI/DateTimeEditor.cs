/*
 * Property-grid editors that open a modal date-and-time picker for one date attribute of a
 * feature. EditValue gets the editor service from the provider and shows DateTimePickerForm seeded
 * with the current value. On OK it takes the feature from the grid's FeatureWrapperBase instance,
 * has the subclass's Update write one date member, raises a feature-updated event with the
 * wrapper's Pair, and returns the picked date. On cancel, or with no editor service, the original
 * value comes back unchanged.
 */
using BDOT500.DataModel;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using BDOT500.GUI.Views;
using BDOT500.DataModel.GESUT;

namespace BDOT500.GUI
{
    /// <summary>
    /// Base class for DateTime editors that show picker form
    /// </summary>
    internal abstract class DateTimeEditor : UITypeEditor
    {
        /// <summary>
        /// Set from the provider on each EditValue call, so a call with a null provider reuses the
        /// service from the previous call.
        /// </summary>
        private IWindowsFormsEditorService _editorService;

        /// <summary>
        /// Updates object property with new date
        /// </summary>
        protected abstract void Update(ref IDatable v, DateTime selected);

        /// <summary>
        /// Gets edit style (Modal for this editor)
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal style makes the grid show an ellipsis button, which calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Shows date picker form and updates value
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                _editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            }

            if (_editorService != null)
            {
                // `value as DateTime?` gives null for any non-DateTime value, so the form then
                // opens with its default date and time. The using block disposes the form once the
                // dialog closes.
                using (var form = new DateTimePickerForm(value as DateTime?))
                {
                    if (_editorService.ShowDialog(form) == System.Windows.Forms.DialogResult.OK)
                    {
                        // The grid's edited instance is expected to be a FeatureWrapperBase whose
                        // Feature implements IDatable.
                        FeatureWrapperBase wrapper = context.Instance as FeatureWrapperBase;
                        IDatable feature = wrapper.Feature as IDatable;
                        // The date is written before the update event below, so listeners already
                        // see the new value.
                        Update(ref feature, form.SelectedDateTime);
                        FeatureEditService.RaiseFeatureUpdated(new FeatureEventArgs(wrapper.Pair));
                        // Returning the picked date lets the grid store and display it for the
                        // edited property.
                        return form.SelectedDateTime;
                    }
                }
            }

            // Cancel, or no editor service: returning the incoming value tells the grid nothing
            // changed.
            return value;
        }
    }

    /// <summary>
    /// Editor for OT_ObiektBDOT500.dataPrzyjeciaDoZasobu
    /// </summary>
    internal class DataPrzyjeciaDoZasobuEditor : DateTimeEditor
    {
        protected override void Update(ref IDatable v, DateTime selected)
        {
            // Two unrelated feature types carry dataPrzyjeciaDoZasobu. For any other IDatable
            // nothing is written, although EditValue still raises the update event.
            if (v is OT_ObiektBDOT500 feature)
            {
                feature.dataPrzyjeciaDoZasobu = selected;
            }
            else if(v is GES_ObiektGESUT)
            {
                (v as GES_ObiektGESUT).dataPrzyjeciaDoZasobu = selected;
            }
        }
    }

    /// <summary>
    /// Editor for IDatable.startObiekt
    /// </summary>
    internal class DataStartObiektEditor : DateTimeEditor
    {
        protected override void Update(ref IDatable v, DateTime selected)
        {
            // Each of these subclasses writes exactly one IDatable date member, which decides the
            // property it edits.
            v.startObiekt = selected;
        }
    }

    /// <summary>
    /// Editor for IDatable.startWersjaObiekt
    /// </summary>
    internal class DataStartWersjaObiektEditor : DateTimeEditor
    {
        protected override void Update(ref IDatable v, DateTime selected)
        {
            v.startWersjaObiekt = selected;
        }
    }

    /// <summary>
    /// Editor for IDatable.koniecObiekt
    /// </summary>
    internal class DataKoniecObiektEditor : DateTimeEditor
    {
        protected override void Update(ref IDatable v, DateTime selected)
        {
            v.koniecObiekt = selected;
        }
    }

    /// <summary>
    /// Editor for IDatable.koniecWersjaObiekt
    /// </summary>
    internal class DataKoniecWersjaObiektEditor : DateTimeEditor
    {
        protected override void Update(ref IDatable v, DateTime selected)
        {
            v.koniecWersjaObiekt = selected;
        }
    }
}
