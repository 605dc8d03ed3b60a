/*
 * Converts EGB_RodzajWladania to numeric text. It parses text that is either a member name in any
 * letter case or a number the enum defines, and throws ArgumentException for every other input.
 */
using System;

namespace BDOT500.DataModel.EGIB
{
    public class EGB_RodzajWladaniaExtender
    {
        public static string ToString(EGB_RodzajWladania wartosc)
        {
            return ((int)wartosc).ToString();
        }

        public static EGB_RodzajWladania FromString(string znak)
        {
            if (Enum.TryParse(znak, true, out EGB_RodzajWladania rodzaj))
            {
                return rodzaj;
            }
            if (int.TryParse(znak, out int liczba) && Enum.IsDefined(typeof(EGB_RodzajWladania), liczba))
            {
                return (EGB_RodzajWladania)liczba;
            }
            throw new ArgumentException("Nieprawidłowa wartośc w EGB_RodzajWladania: " + znak);
        }
    }
}
