/*
 * Turns EGB_Plec into its integer text and parses it back from a member name, ignoring case, or
 * from a number the enum defines. Any other input throws ArgumentException.
 */
using System;

namespace BDOT500.DataModel.EGIB
{
    public class EGB_PlecExtender
    {
        public static string ToString(EGB_Plec wartosc)
        {
            return ((int)wartosc).ToString();
        }

        public static EGB_Plec FromString(string znak)
        {
            if (Enum.TryParse(znak, true, out EGB_Plec rodzaj))
            {
                return rodzaj;
            }
            if (int.TryParse(znak, out int liczba) && Enum.IsDefined(typeof(EGB_Plec), liczba))
            {
                return (EGB_Plec)liczba;
            }
            throw new ArgumentException("Nieprawidłowa wartośc w EGB_Plec: " + znak);
        }
    }
}
