/*
 * Converts OT_RodzajWody values to and from the text of their ZnakAttribute.
 */
using System;
using System.Reflection;

namespace BDOT500.DataModel
{
    public static class OT_RodzajWodyExtensions
    {
        public static string NaZnak(this OT_RodzajWody rodzaj)
        {
            var member = rodzaj.GetType().GetField(rodzaj.ToString());
            var attr = member?.GetCustomAttribute<ZnakAttribute>();
            return attr?.Znak.ToString();
        }
        /// <summary>
        /// Scans members in Enum.GetValues order for an exact marker match; throws
        /// ArgumentException when none matches.
        /// </summary>
        public static OT_RodzajWody ZZnaku(string znak)
        {
            foreach (OT_RodzajWody rodzaj in Enum.GetValues(typeof(OT_RodzajWody)))
            {
                if (rodzaj.NaZnak() == znak)
                     return rodzaj;
            }
            throw new ArgumentException("Brak rodzaju wody dla znaku: " + znak);
        }
    }
}
