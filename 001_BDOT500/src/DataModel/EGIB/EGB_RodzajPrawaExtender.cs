/*
 * Converts EGB_RodzajPrawa values to their numeric text and parses text back by member name or
 * number, throwing when nothing matches.
 */
using System;

namespace BDOT500.DataModel.EGIB
{
    public class EGB_RodzajPrawaExtender
    {
        /// <summary>
        /// Writes the underlying integer, not the member name; for example, a value of 2 becomes
        /// "2", which FromString accepts again.
        /// </summary>
        public static string ToString(EGB_RodzajPrawa plec)
        {
            return ((int)plec).ToString();
        }

        public static EGB_RodzajPrawa FromString(string znak)
        {
            if (Enum.TryParse(znak, true, out EGB_RodzajPrawa rodzaj))
            {
                return rodzaj;
            }
            if (int.TryParse(znak, out int liczba) && Enum.IsDefined(typeof(EGB_RodzajPrawa), liczba))
            {
                return (EGB_RodzajPrawa)liczba;
            }
            throw new ArgumentException("Nieprawidłowa wartośc w EGB_RodzajPrawa: " + znak);
        }
    }
}
