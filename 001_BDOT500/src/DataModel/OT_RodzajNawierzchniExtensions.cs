/*
 * Converts OT_RodzajNawierzchni values to and from the text of their ZnakAttribute.
 */
using System;
using System.Reflection;

namespace BDOT500.DataModel
{
    public static class OT_RodzajNawierzchniExtensions
    {
        public static string NaZnak(this OT_RodzajNawierzchni? rodzaj)
        {
            if (!rodzaj.HasValue)
                return null;
            // GetType on the boxed nullable yields the enum type, so the lookup by member name
            // finds the declared field. A value with no named member gives a null field and so a
            // null result.
            var member = rodzaj.GetType().GetField(rodzaj.ToString());
            var attr = member?.GetCustomAttribute<ZnakAttribute>();
            return attr?.Znak.ToString();
        }
        /// <summary>
        /// Returns the first member, in Enum.GetValues order, whose marker equals znak exactly and
        /// case-sensitively; otherwise throws ArgumentException.
        /// </summary>
        public static OT_RodzajNawierzchni ZZnaku(string znak)
        {
            foreach (OT_RodzajNawierzchni? rodzaj in Enum.GetValues(typeof(OT_RodzajNawierzchni)))
            {
                if (rodzaj == null)
                    return OT_RodzajNawierzchni.inny;
                if (rodzaj.NaZnak() == znak)
                    return rodzaj.Value;
            }
            throw new ArgumentException("Brak rodzaju nawierzchni dla znaku: " + znak);
        }
    }
}
