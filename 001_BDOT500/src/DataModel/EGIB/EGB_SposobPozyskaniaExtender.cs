/*
 * Parses text into an EGB_SposobPozyskania value by member name ignoring case or by number, and
 * throws when nothing matches.
 */
using System;

namespace BDOT500.DataModel.EGIB
{
    public class EGB_SposobPozyskaniaExtender
    {
        public static EGB_SposobPozyskania FromString(string znak)
        {
            // The IsDefined check here means a parse only succeeds when the result is a declared
            // member of the enum.
            if (Enum.TryParse(znak, true, out EGB_SposobPozyskania rodzaj) && Enum.IsDefined(typeof(EGB_SposobPozyskania), rodzaj))
            {
                return rodzaj;
            }
            if (int.TryParse(znak, out int liczba) && Enum.IsDefined(typeof(EGB_SposobPozyskania), liczba))
            {
                return (EGB_SposobPozyskania)liczba;
            }
            throw new ArgumentException("Nieprawidłowa wartośc w EGB_SposobPozyskania: " + znak);
        }
    }
}
