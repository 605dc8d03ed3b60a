/*
 * Modal property-grid editor for a collection of FeatureBase objects. It reads the selection
 * settings from the property's WyborObiektuAttribute and wraps each current FeatureBase element in
 * an ElementListy. The user edits that list in ObiektNiegraficznyListaForm. After OK it creates a
 * new instance of the property's declared type and fills it with the chosen objects.
 */
using BDOT500.DataModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace BDOT500.GUI.Views
{
    public class FeatureListEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            => UITypeEditorEditStyle.Modal;

        public override object EditValue(
            ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var konfig = WyborKonfiguracja.Pobierz(context);
            // The object type comes from the attribute and the collection type from the
            // descriptor, so without either the value is returned unchanged.
            if (konfig == null || context.PropertyDescriptor == null) return value;

            var propType = context.PropertyDescriptor.PropertyType;

            // Konwersja istniejących elementów na model
            var model = new List<ElementListy>();
            var items = value as IEnumerable;
            if (items != null)
            {
                foreach (var item in items)
                {
                    // Elements that are not FeatureBase get no row, so they are missing from the
                    // rebuilt collection after OK.
                    var obj = item as FeatureBase;
                    if (obj != null)
                        model.Add(new ElementListy { Obiekt = obj });
                }
            }

            using (var form = new ObiektNiegraficznyListaForm(konfig.TypObiektu, model))
            {
                if (form.ShowDialog() != DialogResult.OK) return value;

                // Odbuduj kolekcję tego samego typu co property
                var list = Activator.CreateInstance(propType) as IList;
                // If the created instance is not an IList, the original value is kept and
                // everything chosen in the dialog is discarded.
                if (list == null) return value;

                foreach (var m in form.Wynik)
                {
                    // Rows without an object are skipped, so only resolved objects end up in the
                    // new collection.
                    if (m.Obiekt != null)
                        list.Add(m.Obiekt);
                }
                return list;
            }
        }
    }
}
