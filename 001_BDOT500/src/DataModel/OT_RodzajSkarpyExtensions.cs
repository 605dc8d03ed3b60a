/*
 * Converts OT_RodzajSkarpy values to and from the text of their ZnakAttribute.
 */
using System;
using System.Reflection;

namespace BDOT500.DataModel
{
    public static class OT_RodzajSkarpyExtensions
    {
        public static string NaZnak(this OT_RodzajSkarpy rodzaj)
        {
            var member = rodzaj.GetType().GetField(rodzaj.ToString());
            var attr = member?.GetCustomAttribute<ZnakAttribute>();
            return attr?.Znak.ToString();
        }
        /// <summary>
        /// Scans members in Enum.GetValues order for an exact marker match; throws
        /// ArgumentException when none matches.
        /// </summary>
        public static OT_RodzajSkarpy ZZnaku(string znak)
        {
            foreach (OT_RodzajSkarpy rodzaj in Enum.GetValues(typeof(OT_RodzajSkarpy)))
            {
                if (rodzaj.NaZnak() == znak)
                    return rodzaj;
            }
            throw new ArgumentException("Brak rodzaju skarpy dla znaku: " + znak);
        }
    }
}
