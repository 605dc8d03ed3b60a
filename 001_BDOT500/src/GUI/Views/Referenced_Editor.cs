using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Property grid editor that does not edit a value itself. It raises SelectReferenced with the
    /// wrapped feature, so the host can pick the referenced object, and then returns the property
    /// as the feature holds it.
    /// </summary>
    public class Referenced_Editor : UITypeEditor
    {
        public static EventHandler<FeatureEventArgs> SelectReferenced;

        protected virtual EventHandler<FeatureEventArgs> Handler => SelectReferenced;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            => UITypeEditorEditStyle.Modal;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without a host handler, or outside a feature wrapper, the value stays as it is.
            if (Handler != null && context?.Instance is FeatureWrapperBase wrapper && context.PropertyDescriptor != null)
            {
                Handler(wrapper, new FeatureEventArgs(wrapper.Pair));
                return context.PropertyDescriptor.GetValue(wrapper);
            }
            return base.EditValue(context, provider, value);
        }
    }

    /// <summary>
    /// Same as Referenced_Editor, but raises SelectDirection, for the host to re-pick the
    /// feature's direction polyline.
    /// </summary>
    public class PoliliniaKierunkowa_Editor : Referenced_Editor
    {
        public static EventHandler<FeatureEventArgs> SelectDirection;

        protected override EventHandler<FeatureEventArgs> Handler => SelectDirection;
    }
}
