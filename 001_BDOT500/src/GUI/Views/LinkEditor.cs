/*
 * Modal editor for a single Link property. It opens ObiektNiegraficznyWyborForm for the
 * attribute's TypObiektu and turns the chosen object into a new Link. That Link takes its href
 * from ObiektyHelper.IdIIP and its type from the attribute's TypLink.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using BDOT500.DataModel;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// UITypeEditor dla pojedynczej referencji typu Link.
    /// Konfiguracja (typ obiektu + wartość Link.type) pochodzi z
    /// WyborObiektuAttribute.
    /// </summary>
    public class LinkEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            => UITypeEditorEditStyle.Modal;

        public override object EditValue(
            ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var konfig = WyborKonfiguracja.Pobierz(context);
            if (konfig == null) return value;

            using (var form = new ObiektNiegraficznyWyborForm(konfig.TypObiektu, false))
            {
                if (form.ShowDialog() != DialogResult.OK) return value;
                // Clearing in the dialog sets the property to null. Cancelling, or selecting zero
                // or several objects, keeps the old value.
                if (form.Wyczyszczono) return null;
                if (form.Wybrane.Count != 1) return value;
                return new Link(
                    ObiektyHelper.IdIIP(form.Wybrane[0]),
                    konfig.TypLink, false);
            }
        }
    }
}
