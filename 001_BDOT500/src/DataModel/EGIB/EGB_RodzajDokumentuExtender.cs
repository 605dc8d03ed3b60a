/*
 * Converts EGB_RodzajDokumentu values to their numeric text and parses text back by member name or
 * number, throwing when nothing matches.
 */
using System;

namespace BDOT500.DataModel.EGIB
{
    public class EGB_RodzajDokumentuExtender
    {
        /// <summary>
        /// Writes the underlying integer, not the member name; for example, a member with value 3
        /// becomes "3", which FromString accepts again.
        /// </summary>
        public static string ToString(EGB_RodzajDokumentu rodzaj)
        {
            return ((int)rodzaj).ToString();
        }

        public static EGB_RodzajDokumentu FromString(string znak)
        {
            if (Enum.TryParse(znak, true, out EGB_RodzajDokumentu rodzaj))
            {
                return rodzaj;
            }
            if (int.TryParse(znak, out int liczba) && Enum.IsDefined(typeof(EGB_RodzajDokumentu), liczba))
            {
                return (EGB_RodzajDokumentu)liczba;
            }
            throw new ArgumentException("Nieprawidłowa wartośc w EGB_RodzajDokumentu: " + znak);
        }
    }
}
