/*
 * Reads the Znak attribute code of an EGB_RodzajObiektuZwiazanegoZBudynkiem member and finds the
 * member for a code. NaZnak returns null when the member lacks the attribute or the value has no
 * named field. ZZnaku scans every member with an exact comparison and throws ArgumentException
 * when none matches.
 */
using System;
using System.Reflection;

namespace BDOT500.DataModel.EGIB
{
    public static class EGB_RodzajObiektuZwiazanegoZBudynkiemExtensions
    {
        public static string NaZnak(this EGB_RodzajObiektuZwiazanegoZBudynkiem rodzaj)
        {
            var member = rodzaj.GetType().GetField(rodzaj.ToString());
            var attr = member?.GetCustomAttribute<ZnakAttribute>();
            return attr?.Znak;
        }
        public static EGB_RodzajObiektuZwiazanegoZBudynkiem ZZnaku(string znak)
        {
            foreach (EGB_RodzajObiektuZwiazanegoZBudynkiem rodzaj in Enum.GetValues(typeof(EGB_RodzajObiektuZwiazanegoZBudynkiem)))
            {
                if (rodzaj.NaZnak() == znak)
                    return rodzaj;
            }
            throw new ArgumentException("Brak rodzaju obiektu zwiazanego z budynkiem dla znaku: " + znak);
        }
    }
}
