/*
 * Modal editor for a list of EGB_Podmiot owners. Each owner's Aktywny link is resolved against
 * ObiektyHelper.ZrodloMagazynu, and the rows are edited in ObiektNiegraficznyListaForm. After OK
 * the list is rebuilt, with owners for resolved objects created through
 * EGB_UnieFactory.PodmiotZObiektu. The original owner behind each unresolved link is remembered so
 * it can be returned as is.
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
    public class PodmiotListEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            => UITypeEditorEditStyle.Modal;

        public override object EditValue(
            ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var konfig = WyborKonfiguracja.Pobierz(context);
            if (konfig == null) return value;

            var current = value as List<EGB_Podmiot>
                          ?? new List<EGB_Podmiot>();

            var zrodlo = ObiektyHelper.ZrodloMagazynu();

            var model = new List<ElementListy>();
            // Lookup uses the Link object's own Equals and GetHashCode, so a row matches only if
            // the form returns that Link or one equal to it.
            var oryginaly = new Dictionary<object, EGB_Podmiot>();
            foreach (var p in current)
            {
                var l = p.Aktywny;
                // An owner whose Aktywny is null gives a row with both Obiekt and EmptyLink null,
                // which the rebuild skips if returned unchanged.
                FeatureBase obj = l == null
                    ? null
                    : ObiektyHelper.FindByIdIIP(l.href, zrodlo);

                // Only unresolved, non-null links are recorded; if two owners share one Link
                // object, the later owner replaces the earlier.
                if (obj == null && l != null) oryginaly[l] = p;
                model.Add(obj != null
                    ? new ElementListy { Obiekt = obj }
                    : new ElementListy { EmptyLink = l });
            }

            using (var form = new ObiektNiegraficznyListaForm(konfig.TypObiektu, model))
            {
                if (form.ShowDialog() != DialogResult.OK) return value;

                var result = new List<EGB_Podmiot>();
                foreach (var m in form.Wynik)
                {
                    if (m.Obiekt != null)
                    {
                        // A resolved row always yields a fresh owner with a new Link of TypLink,
                        // so nothing from the previous owner is copied.
                        var linkDataModel = new DataModel.Link(ObiektyHelper.IdIIP(m.Obiekt), konfig.TypLink, false);
                        result.Add(EGB_UnieFactory.PodmiotZObiektu(m.Obiekt, linkDataModel));
                    }
                    else if (m.EmptyLink != null)
                    {
                        // A row with no resolved object keeps its original owner; otherwise it is rebuilt around its raw link alone.
                        EGB_Podmiot orig;
                        if (oryginaly.TryGetValue(m.EmptyLink, out orig))
                        {
                            result.Add(orig);
                            continue;
                        }
                        // A link with no recorded owner becomes a new owner that holds the link in
                        // osobaFizyczna.
                        var p = new EGB_Podmiot();
                        p.osobaFizyczna = m.EmptyLink;
                        result.Add(p);
                    }
                }
                return result;
            }
        }
    }
}
