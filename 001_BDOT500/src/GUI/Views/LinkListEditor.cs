/*
 * Modal editor for a List<Link> pointing at non-graphic objects. Each link's href is resolved
 * against all objects from the current ObiektyNiegraficznyProviderFactory provider. The user edits
 * the rows in ObiektNiegraficznyListaForm, and after OK a new list is built from the returned
 * rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using BDOT500.DataModel;
using System.Windows.Forms;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// UITypeEditor dla List&lt;Link&gt; - elementy listy wskazujące na obiekty
    /// niegraficzne. Edycja listy odbywa się w ObiektNiegraficznyListaForm.
    /// </summary>
    public class LinkListEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            => UITypeEditorEditStyle.Modal;

        public override object EditValue(
            ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var konfig = WyborKonfiguracja.Pobierz(context);
            if (konfig == null) return value;

            // A null or differently typed value starts from an empty list.
            var current = value as List<Link>
                          ?? new List<Link>();

            // The provider is queried once, and that result serves every lookup in the loop below.
            var obiekty = ObiektyNiegraficzneProviderFactory.Current.GetAll();
            var model = new List<ElementListy>();
            foreach (var l in current)
            {
                var obj = ObiektyHelper.FindByIdIIP(l.href, obiekty);
                // A link whose href matches no object stays as an EmptyLink row, so unresolved
                // references survive the edit.
                model.Add(obj != null
                    ? new ElementListy { Obiekt = obj }
                    : new ElementListy { EmptyLink = l });
            }

            using (var form = new ObiektNiegraficznyListaForm(konfig.TypObiektu, model))
            {
                if (form.ShowDialog() != DialogResult.OK) return value;

                var result = new List<Link>();
                foreach (var m in form.Wynik)
                {
                    // Resolved rows get a new Link with the attribute's TypLink, which replaces
                    // whatever type the old link carried. Unresolved rows keep their original Link
                    // object.
                    if (m.Obiekt != null)
                        result.Add(new Link(ObiektyHelper.IdIIP(m.Obiekt), konfig.TypLink, false));
                    else if (m.EmptyLink != null)
                        result.Add(m.EmptyLink);
                }
                return result;
            }
        }
    }
}
