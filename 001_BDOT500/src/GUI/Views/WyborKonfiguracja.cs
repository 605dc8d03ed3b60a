/*
 * Reads the WyborObiektuAttribute from the property an editor is working on. The object-selection
 * editors call Pobierz to get the object type and the link type.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using BDOT500.DataModel;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Pomocnik do pobierania konfiguracji przekazanej przez
    /// WyborObiektuAttribute w ITypeDescriptorContext.
    /// </summary>
    internal static class WyborKonfiguracja
    {
        public static WyborObiektuAttribute Pobierz(ITypeDescriptorContext context)
        {
            // The result is null without a context or descriptor, or when the property has no such
            // attribute.
            if (context == null || context.PropertyDescriptor == null) return null;
            return context.PropertyDescriptor
                .Attributes[typeof(WyborObiektuAttribute)] as WyborObiektuAttribute;
        }
    }
}
