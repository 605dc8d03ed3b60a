/*
 * Maps each EGB_RodzajBloku member to the code stored in its Znak attribute, and back. NaZnak
 * gives null for a member without the attribute. ZZnaku compares codes case-sensitively over all
 * members, returning the first match or throwing ArgumentException.
 */
using System;
using System.Reflection;

namespace BDOT500.DataModel.EGIB
{
    public static class EGB_RodzajBlokuExtensions
    {
        public static string NaZnak(this EGB_RodzajBloku rodzaj)
        {
            var member = rodzaj.GetType().GetField(rodzaj.ToString());
            var attr = member?.GetCustomAttribute<ZnakAttribute>();
            return attr?.Znak;
        }
        public static EGB_RodzajBloku ZZnaku(string znak)
        {
            foreach (EGB_RodzajBloku rodzaj in Enum.GetValues(typeof(EGB_RodzajBloku)))
            {
                if (rodzaj.NaZnak() == znak)
                    return rodzaj;
            }
            throw new ArgumentException("Brak rodzaju bloku dla znaku: " + znak);
        }
    }
}
