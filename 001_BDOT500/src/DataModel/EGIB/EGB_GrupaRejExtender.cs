/*
 * Converts EGB_GrupaRej to its numeric text and back. Parsing accepts a member name in any letter
 * case or a defined number; anything else, null included, throws ArgumentException.
 */
using System;

namespace BDOT500.DataModel.EGIB
{
    public class EGB_GrupaRejExtender
    {
        public static string ToString(EGB_GrupaRej wartosc)
        {
            return ((int)wartosc).ToString();
        }

        public static EGB_GrupaRej FromString(string znak)
        {
            if (Enum.TryParse(znak, true, out EGB_GrupaRej rodzaj))
            {
                return rodzaj;
            }
            if (int.TryParse(znak, out int liczba) && Enum.IsDefined(typeof(EGB_GrupaRej), liczba))
            {
                return (EGB_GrupaRej)liczba;
            }
            throw new ArgumentException("Nieprawidłowa wartośc w EGB_GrupaRej: " + znak);
        }
    }
}
