/*
 * Modal editor for a list of EGB_JednostkaRejestrowa entries. Each entry's Aktywny link is looked
 * up by href in the source from ObiektyHelper.ZrodloMagazynu. A found object becomes a row with
 * Obiekt, and any other entry keeps its link as EmptyLink. After OK in ObiektNiegraficznyListaForm
 * a new list is built. Chosen objects become entries through EGB_UnieFactory.JednostkaZObiektu
 * with a fresh Link of the attribute's TypLink, and link-only rows become new entries holding that
 * link.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;

namespace BDOT500.GUI.Views
{
    public class JednostkaRejestrowaListEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            => UITypeEditorEditStyle.Modal;

        public override object EditValue(
            ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var konfig = WyborKonfiguracja.Pobierz(context);
            if (konfig == null) return value;

            // A null or differently typed value opens the dialog with no rows.
            var current = value as List<EGB_JednostkaRejestrowa>
                          ?? new List<EGB_JednostkaRejestrowa>();

            var zrodlo = ObiektyHelper.ZrodloMagazynu();

            var model = new List<ElementListy>();
            foreach (var j in current)
            {
                var l = j.Aktywny;
                // An entry whose Aktywny is null still adds a row, with both Obiekt and EmptyLink
                // null; if the form returns it like that, the rebuild below skips it.
                FeatureBase obj = l == null
                    ? null
                    : ObiektyHelper.FindByIdIIP(l.href, zrodlo);

                model.Add(obj != null
                    ? new ElementListy { Obiekt = obj }
                    : new ElementListy { EmptyLink = l });
            }

            using (var form = new ObiektNiegraficznyListaForm(konfig.TypObiektu, model))
            {
                if (form.ShowDialog() != DialogResult.OK) return value;

                var result = new List<EGB_JednostkaRejestrowa>();
                foreach (var m in form.Wynik)
                {
                    if (m.Obiekt != null)
                    {
                        var linkDataModel = new DataModel.Link(ObiektyHelper.IdIIP(m.Obiekt), konfig.TypLink, false);
                        result.Add(EGB_UnieFactory.JednostkaZObiektu(m.Obiekt, linkDataModel));
                    }
                    else if (m.EmptyLink != null)
                    {
                        // Only JRG is set on a link-only entry, so no other field of the original
                        // entry is carried into the result.
                        var j = new EGB_JednostkaRejestrowa();
                        j.JRG = m.EmptyLink;
                        result.Add(j);
                    }
                }
                return result;
            }
        }
    }
}
