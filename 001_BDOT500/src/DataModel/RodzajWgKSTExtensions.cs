/*
 * Converts RodzajWgKST values to and from the Znak text of their ZnakAttribute by reflection.
 */
using System;
using System.Reflection;

namespace BDOT500.DataModel
{
    public static class RodzajWgKSTExtensions
    {
        /// <summary>
        /// Values with no attribute, or not matching a named field, give null.
        /// </summary>
        public static string NaZnak(this RodzajWgKST rodzaj)
        {
            var rjd = rodzaj.GetType().GetField(rodzaj.ToString());
            var atr = rjd?.GetCustomAttribute<ZnakAttribute>();
            return atr?.Znak;
        }
        /// <summary>
        /// Returns the first match in a linear scan; a null znak matches the first value lacking
        /// the attribute, and no match throws ArgumentException.
        /// </summary>
        public static RodzajWgKST ZZnaku(string znak)
        {
            var values = Enum.GetValues(typeof(RodzajWgKST));

            foreach (RodzajWgKST value in values)
            {
                if (value.NaZnak() == znak)
                {
                    return value;
                }
            }
            throw new ArgumentException("Brak wartosci RodzajWgKST dla: " + znak);
        }
    }
}
