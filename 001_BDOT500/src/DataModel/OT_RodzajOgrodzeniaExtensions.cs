/*
 * Defines ZnakAttribute, the per-member marker text that the NaZnak/ZZnaku pairs read by
 * reflection, along with the pair for OT_RodzajOgrodzenia.
 */
using System;
using System.Reflection;

namespace BDOT500.DataModel
{
    [AttributeUsage(AttributeTargets.Field)]
    public class ZnakAttribute : Attribute
    {
        public string Znak { get; }

        public ZnakAttribute(string znak)
        {
            Znak = znak;
        }
    }

    public static class OT_RodzajOgrodzeniaExtensions
    {
        public static string NaZnak(this OT_RodzajOgrodzenia rodzaj)
        {
            var member = rodzaj.GetType().GetField(rodzaj.ToString());
            var attr = member?.GetCustomAttribute<ZnakAttribute>();
            // Returns null for a value without a declared field or without the attribute.
            return attr?.Znak;
        }
        /// <summary>
        /// Example: ZZnaku("b") checks ogrodzenieTrwale ("o"), then brama ("b"), and returns brama.
        /// ZZnaku("B") throws ArgumentException because the comparison is case-sensitive.
        /// </summary>
        public static OT_RodzajOgrodzenia ZZnaku(string znak)
        {
            foreach (OT_RodzajOgrodzenia rodzaj in Enum.GetValues(typeof(OT_RodzajOgrodzenia)))
            {
                if (rodzaj.NaZnak() == znak)
                    return rodzaj;
            }
            throw new ArgumentException("Brak rodzaju ogrodzenia dla znaku: " + znak);
        }
    }
}
