/*
 * A modal property-grid editor that sets a Link by having the user pick one object on the drawing.
 * The object type and link type come from the property's WyborObiektu configuration. The new link
 * is only returned to the grid, not saved anywhere else.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GUI.Views
{
    public class LinkGraficznyEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            WyborObiektuAttribute konf = WyborKonfiguracja.Pobierz(context);
            // Without a WyborObiektu configuration there is nothing to pick, so the value stays as
            // it was.
            if (konf == null) return value;

            // The picker is generic, but its type argument is known only at run time, so it is
            // closed with MakeGenericMethod and invoked as a static method with no arguments.
            var method = typeof(ObiektGraficznyHelper).GetMethod("WskazJedenZRysunku");
            var generic = method.MakeGenericMethod(konf.TypObiektu);
            var obiekt = generic.Invoke(null, null) as EGB_OgolnyObiekt;
            // A null result, or one that is not an EGB_OgolnyObiekt, leaves the current value
            // unchanged.
            if (obiekt == null) return value;

            return new Link(ObiektGraficznyHelper.IdIIP(obiekt), konf.TypLink);
        }
    }
}
