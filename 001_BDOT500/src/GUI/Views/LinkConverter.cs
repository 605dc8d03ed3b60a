using BDOT500.DataModel;
using System;
using System.ComponentModel;
using System.Globalization;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Wyświetla Link jako etykietę obiektu rozwiązywanego przez
    /// ObiektyHelper. Gdy obiekt nie istnieje (href nie wskazuje
    /// na żaden znany feature), zwraca raw href.
    /// </summary>
    public class LinkConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context,
            Type destinationType)
            => destinationType == typeof(string) ||
               base.CanConvertTo(context, destinationType);

        /// <summary>
        /// An empty href is shown as "(brak)". An href that resolves to nothing is shown raw, so a
        /// dangling reference stays visible.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                var l = value as Link;
                if (l == null || string.IsNullOrEmpty(l.href)) return "(brak)";
                // This runs a lookup on every repaint of the grid row.
                var f = ObiektyHelper.FindByIdIIP(l.href);
                if (f == null) return l.href;
                return ObiektyHelper.Etykieta(f);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
