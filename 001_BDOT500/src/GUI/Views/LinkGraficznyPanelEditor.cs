/*
 * A modal property-grid editor that builds a Link from an object picked on the drawing, as
 * LinkGraficznyEditor does. It also writes the new link straight onto the edited instance. When
 * that instance is a FeatureWrapperBase, it saves the changed feature through
 * ObiektGraficznyHelper. The link is then returned to the grid as well.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GUI.Views
{
    public class LinkGraficznyPanelEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            WyborObiektuAttribute konf = WyborKonfiguracja.Pobierz(context);
            // No WyborObiektu configuration means no type to pick, so the old value is returned.
            if (konf == null) return value;

            // Called through reflection because the generic type argument comes from the
            // configuration at run time.
            var method = typeof(ObiektGraficznyHelper).GetMethod("WskazJedenZRysunku");
            var generic = method.MakeGenericMethod(konf.TypObiektu);
            var obiekt = generic.Invoke(null, null) as EGB_OgolnyObiekt;
            // An empty pick leaves the value untouched and skips the write and the save below.
            if (obiekt == null) return value;

            Link nowy = new Link(ObiektGraficznyHelper.IdIIP(obiekt), konf.TypLink);

            // Propagate the change to the real data model
            if (context != null && context.Instance != null && context.PropertyDescriptor != null)
            {
                // The property is looked up by name on the instance's own descriptors, so the
                // value is set on the instance that context.Instance refers to.
                var prop = TypeDescriptor.GetProperties(context.Instance)[context.PropertyDescriptor.Name];
                if (prop != null)
                    prop.SetValue(context.Instance, nowy);

                // Also persist the feature change
                if (context.Instance is FeatureWrapperBase wrapper)
                {
                    // Runs only after the property was set, so the saved feature already holds the
                    // new link.
                    ObiektGraficznyHelper.ZapiszZmienionyFeature(wrapper.Key, wrapper.Feature);
                }
            }

            // Returning the link also lets the grid store it, so it is set twice when the block
            // above ran.
            return nowy;
        }
    }
}
