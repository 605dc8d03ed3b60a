/*
 * Parses text into an EGB_KodStabilizacji value, first by member name ignoring case, then as a
 * defined integer value, and throws otherwise.
 */
using System;

namespace BDOT500.DataModel.EGIB
{
    public class EGB_KodStabilizacjiExtender
    {
        public static EGB_KodStabilizacji FromString(string znak)
        {
            if (Enum.TryParse(znak, true, out EGB_KodStabilizacji rodzaj))
            {
                return rodzaj;
            }
            if (int.TryParse(znak, out int liczba) && Enum.IsDefined(typeof(EGB_KodStabilizacji), liczba))
            {
                return (EGB_KodStabilizacji)liczba;
            }
            // Null, empty or unmatched text ends here with an ArgumentException that includes the
            // input.
            throw new ArgumentException("Nieprawidłowa wartośc w EGB_KodStabilizacji: " + znak);
        }
    }
}
