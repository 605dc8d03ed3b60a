/*
 * Converts OT_RodzajObiektuSport values to and from the text of their ZnakAttribute.
 */
using System;
using System.Reflection;

namespace BDOT500.DataModel
{
    public static class OT_RodzajObiektuSportExtensions
    {
        public static string NaZnak(this OT_RodzajObiektuSport rodzaj)
        {
            var member = rodzaj.GetType().GetField(rodzaj.ToString());
            var attr = member?.GetCustomAttribute<ZnakAttribute>();
            return attr?.Znak.ToString();
        }
        /// <summary>
        /// Members are tried in Enum.GetValues order and compared exactly. A member without the
        /// attribute yields null from NaZnak, so a null znak matches the first such member; no
        /// match throws ArgumentException.
        /// </summary>
        public static OT_RodzajObiektuSport ZZnaku(string znak)
        {
            foreach (OT_RodzajObiektuSport rodzaj in Enum.GetValues(typeof(OT_RodzajObiektuSport)))
            {
                if (rodzaj.NaZnak() == znak)
                    return rodzaj;
            }
            throw new ArgumentException("Brak rodzaju obiektu sportowego dla znaku: " + znak);
        }
    }
}
