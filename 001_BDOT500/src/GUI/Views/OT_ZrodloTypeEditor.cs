/*
 * Provides a drop-down list editor for OT_Zrodlo values in a property grid and pushes the chosen
 * value back into the edited feature. EditValue fills a list box with every enum member labelled
 * by its Description attribute, preselects the current value and blocks in DropDownControl until a
 * click or Enter closes it. Those handlers record the pick in two fields that EditValue resets
 * just before opening and reads just after; only a recorded pick updates the feature and raises a
 * feature-updated event, otherwise the incoming value is returned unchanged.
 */
using BDOT500.DataModel;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace BDOT500.GUI.Views
{
    public class OT_ZrodloTypeEditor : UITypeEditor
    {
        private bool _valueSelected = false;
        private object _selectedValue = null;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                IWindowsFormsEditorService editorService =
                    provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

                if (editorService != null)
                {
                    ListBox listBox = new ListBox
                    {
                        DisplayMember = "Text",
                        ValueMember = "Value",
                        IntegralHeight = true
                    };

                    listBox.MouseUp += (sender, e) =>
                    {
                        if (listBox.SelectedItem != null)
                        {
                            // The items are anonymous objects, so dynamic is used to reach their
                            // Value member.
                            _selectedValue = ((dynamic)listBox.SelectedItem).Value;
                            _valueSelected = true;
                            editorService.CloseDropDown();
                        }
                    };

                    listBox.KeyUp += (sender, e) =>
                    {
                        if (e.KeyCode == Keys.Return && listBox.SelectedItem != null)
                        {
                            _selectedValue = ((dynamic)listBox.SelectedItem).Value;
                            _valueSelected = true;
                            editorService.CloseDropDown();
                        }
                    };

                    foreach (OT_Zrodlo status in Enum.GetValues(typeof(OT_Zrodlo)))
                    {
                        string description = GetDescription(status);
                        listBox.Items.Add(new { Text = description, Value = status });
                    }

                    // Matching uses Equals on the boxed enum, so a value of another type or null
                    // selects nothing and the list opens without a selection.
                    dynamic selectedItem = listBox.Items.Cast<dynamic>().FirstOrDefault(item => item.Value.Equals(value));
                    if (selectedItem != null)
                    {
                        listBox.SelectedItem = selectedItem;
                    }

                    // Cleared before each opening so a pick left over from an earlier edit cannot
                    // be mistaken for a new one.
                    _valueSelected = false;
                    _selectedValue = null;

                    editorService.DropDownControl(listBox);

                    if (_valueSelected && _selectedValue != null)
                    {
                        OnValueChanged((OT_Zrodlo)_selectedValue, context?.Instance);
                        return _selectedValue;
                    }
                }
            }
            return value;
        }

        private string GetDescription(OT_Zrodlo value)
        {
            FieldInfo field = typeof(OT_Zrodlo).GetField(value.ToString());
            DescriptionAttribute attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            // Members without a Description attribute fall back to their enum name.
            return attribute?.Description ?? value.ToString();
        }

        /// <summary>
        /// Assigns the new source on the wrapped feature, stores it back and announces the change
        /// using the wrapper's handle/feature pair.
        /// </summary>
        protected virtual void OnValueChanged(OT_Zrodlo newValue, object instance)
        {
            FeatureWrapperBase _feature = instance as FeatureWrapperBase;
            OT_ObiektBDOT500 _newFeature = _feature.Feature as OT_ObiektBDOT500;
            _newFeature.zrodlo = newValue;
            _feature.Feature = _newFeature;
            FeatureEditService.RaiseFeatureUpdated(new FeatureEventArgs(_feature.Pair));
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return false;
        }
    }
}
