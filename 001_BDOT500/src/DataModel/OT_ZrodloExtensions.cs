/*
 * Converts OT_Zrodlo values to and from the text of their ZnakAttribute.
 */
using System;
using System.Reflection;

namespace BDOT500.DataModel
{
    public static class OT_ZrodloExtensions
    {
        public static string NaZnak(this OT_Zrodlo rodzaj)
        {
            var member = rodzaj.GetType().GetField(rodzaj.ToString());
            var attr = member?.GetCustomAttribute<ZnakAttribute>();
            return attr?.Znak;
        }
        /// <summary>
        /// Returns the first member in Enum.GetValues order whose marker equals znak exactly;
        /// throws ArgumentException when none matches.
        /// </summary>
        public static OT_Zrodlo ZZnaku(string znak)
        {
            foreach (OT_Zrodlo rodzaj in Enum.GetValues(typeof(OT_Zrodlo)))
            {
                if (rodzaj.NaZnak() == znak)
                    return rodzaj;
            }
            throw new ArgumentException("Brak źródła dla znaku: " + znak);
        }
    }
}
