/*
 * Serializes EGB_StatusPodmiotuEwid as the text of its integer value. FromString first tries the
 * member name ignoring case, then a number that the enum defines, and throws ArgumentException for
 * anything else, such as null or empty text.
 */
using System;

namespace BDOT500.DataModel.EGIB
{
    public class EGB_StatusPodmiotuEwidExtender
    {
        public static string ToString(EGB_StatusPodmiotuEwid wartosc)
        {
            return ((int)wartosc).ToString();
        }

        public static EGB_StatusPodmiotuEwid FromString(string znak)
        {
            if (Enum.TryParse(znak, true, out EGB_StatusPodmiotuEwid rodzaj))
            {
                return rodzaj;
            }
            if (int.TryParse(znak, out int liczba) && Enum.IsDefined(typeof(EGB_StatusPodmiotuEwid), liczba))
            {
                return (EGB_StatusPodmiotuEwid)liczba;
            }
            throw new ArgumentException("Nieprawidłowa wartośc w EGB_StatusPodmiotuEwid: " + znak);
        }
    }
}
