/*
 * Converts OT_RodzajZagospod values to and from the text of their ZnakAttribute.
 */
using System;
using System.Reflection;

namespace BDOT500.DataModel
{
    public static class OT_RodzajZagospodExtensions
    {
        public static string NaZnak(this OT_RodzajZagospod rodzaj)
        {
            var member = rodzaj.GetType().GetField(rodzaj.ToString());
            var attr = member?.GetCustomAttribute<ZnakAttribute>();
            return attr?.Znak.ToString();
        }
        /// <summary>
        /// Scans members in Enum.GetValues order for an exact, case-sensitive marker match; throws
        /// ArgumentException when none matches.
        /// </summary>
        public static OT_RodzajZagospod ZZnaku(string znak)
        {
            foreach (OT_RodzajZagospod rodzaj in Enum.GetValues(typeof(OT_RodzajZagospod)))
            {
                if (rodzaj.NaZnak() == znak)
                    return rodzaj;
            }
            throw new ArgumentException("Brak rodzaju znaku dla znaku: " + znak);
        }
    }
}
