/*
 * Converts EGB_RodzajWgKST values to their one-letter Znak codes by reading the attribute through
 * reflection, and back by scanning every enum value for a matching code.
 */
using System;
using System.Reflection;

namespace BDOT500.DataModel.EGIB
{
    public static class EGB_RodzajWgKSTExtensions
    {
        public static string NaZnak(this EGB_RodzajWgKST rodzaj)
        {
            var memberInfo = rodzaj.GetType().GetField(rodzaj.ToString());
            var attribute = memberInfo?.GetCustomAttribute<ZnakAttribute>();

            return attribute?.Znak;
        }

        public static EGB_RodzajWgKST ZZnaku(string znak)
        {
            foreach (EGB_RodzajWgKST wartosc in Enum.GetValues(typeof(EGB_RodzajWgKST)))
            {
                if (wartosc.NaZnak() == znak)
                    return wartosc;
            }

            // Reached when no value carries the code, e.g. "x"; comparison is case-sensitive, so
            // "M" fails too.
            throw new ArgumentException(
                $"Brak wartosci EGB_RodzajWgKST dla: {znak}");
        }
    }
}
