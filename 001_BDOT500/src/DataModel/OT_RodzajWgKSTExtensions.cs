/*
 * Gives OT_RodzajWgKST the same two-way letter conversion as the register enum: NaZnak reads the
 * Znak attribute by reflection and ZZnaku searches all values in turn, throwing when none matches.
 */
using BDOT500.DataModel.EGIB;
using System;
using System.Reflection;

namespace BDOT500.DataModel
{
    public static class OT_RodzajWgKSTExtensions
    {
        public static string NaZnak(this OT_RodzajWgKST rodzaj)
        {
            // An undefined numeric value, e.g. 42, has ToString "42", so GetField returns null and
            // the code comes out null.
            var memberInfo = rodzaj.GetType().GetField(rodzaj.ToString());
            var attribute = memberInfo?.GetCustomAttribute<ZnakAttribute>();

            return attribute?.Znak.ToString(); // null dla wartości braku (== null)
        }

        public static OT_RodzajWgKST ZZnaku(string znak)
        {
            foreach (OT_RodzajWgKST wartosc in Enum.GetValues(typeof(OT_RodzajWgKST)))
            {
                if (wartosc.NaZnak() == znak)
                    return wartosc;
            }

            throw new ArgumentException(
                $"Brak rodzaju budynku dla znaku: {znak}");
        }
    }
}
