/*
 * Converts OT_RodzajObiektuZwiazanegoZBudynkiem values to and from the text of their
 * ZnakAttribute.
 */
using System;
using System.Reflection;

namespace BDOT500.DataModel
{
    public static class OT_RodzajObiektuZwiazanegoZBudynkiemExtensions
    {
        public static string NaZnak(this OT_RodzajObiektuZwiazanegoZBudynkiem rodzaj)
        {
            var member = rodzaj.GetType().GetField(rodzaj.ToString());
            var attr = member?.GetCustomAttribute<ZnakAttribute>();
            return attr?.Znak.ToString();
        }
        /// <summary>
        /// Returns the first member in Enum.GetValues order whose marker equals znak with ordinal,
        /// case-sensitive comparison; throws ArgumentException when no member matches.
        /// </summary>
        public static OT_RodzajObiektuZwiazanegoZBudynkiem ZZnaku(string znak)
        {
            foreach (OT_RodzajObiektuZwiazanegoZBudynkiem rodzaj in Enum.GetValues(typeof(OT_RodzajObiektuZwiazanegoZBudynkiem)))
            {
                if (rodzaj.NaZnak() == znak)
                    return rodzaj;
            }
            throw new ArgumentException("Brak rodzaju obiektu zwiazanego z budynkiem dla znaku: " + znak);
        }
    }
}
