/*
 * Modal editor for a List<Link> of graphic objects of type T. It alternates between
 * ObiektGraficznyListEditorForm and picking objects on the drawing. The loop ends when the user
 * closes the form with OK without asking to add more. The final list is then written back through
 * the property descriptor, and for a FeatureWrapperBase the changed feature is saved.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace BDOT500.GUI.Views
{
    public class ObiektGraficznyListEditor<T> : UITypeEditor
        where T : EGB_OgolnyObiekt
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            => UITypeEditorEditStyle.Modal;

        public override object EditValue(
            ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The copy keeps the loop's edits away from the list the property currently holds
            // until the final write.
            var start = new List<Link>(value as List<Link> ?? new List<Link>());
            // The dialog title is the property's display name, or the name of T when there is no
            // descriptor.
            var tytul = context?.PropertyDescriptor?.DisplayName ?? typeof(T).Name;

            // Pętla: edytor listy <-> wskazanie na rysunku. Wskazane obiekty
            // dodawane są do listy jako Link, po czym edytor otwiera się ponownie.
            while (true)
            {
                using (var form = new ObiektGraficznyListEditorForm<T>(
                    new List<Link>(start), tytul))
                {
                    // Cancelling in any round returns the original value, so links picked on the
                    // drawing in earlier rounds are dropped too.
                    if (form.ShowDialog() != DialogResult.OK) return value;
                    start = form.Result;
                    if (!form.ChceDodac) break;
                }

                // Each picked object becomes a Link and is appended only if its href is not yet
                // listed; picking A and B while A is listed adds just B.
                foreach (var obj in ObiektGraficznyHelper.WskazWieleZRysunku<T>())
                {
                    var link = ObiektGraficznyHelper.ToLink(obj, typeof(T));
                    // nie dopuszczamy duplikatow
                    if (!start.Any(l => l.href == link.href)) start.Add(link);
                }
            }

            // Zapis wartości przez PropertyDescriptor oraz trwały zapis
            // zmienionego obiektu.
            if (context != null && context.Instance != null
                && context.PropertyDescriptor != null)
            {
                var propDescriptor = TypeDescriptor
                    .GetProperties(context.Instance)[context.PropertyDescriptor.Name];
                if (propDescriptor != null)
                    propDescriptor.SetValue(context.Instance, new List<Link>(start));

                // For a FeatureWrapperBase the changed feature is also saved under the wrapper's
                // key, in addition to being set on the property.
                if (context.Instance is FeatureWrapperBase wrapper)
                    ObiektGraficznyHelper.ZapiszZmienionyFeature(
                        wrapper.Key, wrapper.Feature);
            }

            return start;
        }
    }
}
