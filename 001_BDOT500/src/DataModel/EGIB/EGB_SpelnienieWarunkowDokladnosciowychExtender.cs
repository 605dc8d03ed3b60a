/*
 * Parses text into an EGB_SpelnienieWarunkowDokladnosciowych value, first by member name ignoring
 * case, then as a defined integer value.
 */
using System;

namespace BDOT500.DataModel.EGIB
{
    public class EGB_SpelnienieWarunkowDokladnosciowychExtender
    {
        public static EGB_SpelnienieWarunkowDokladnosciowych FromString(string znak)
        {
            if (Enum.TryParse(znak, true, out EGB_SpelnienieWarunkowDokladnosciowych rodzaj))
            {
                return rodzaj;
            }
            if (int.TryParse(znak, out int liczba) && Enum.IsDefined(typeof(EGB_SpelnienieWarunkowDokladnosciowych), liczba))
            {
                return (EGB_SpelnienieWarunkowDokladnosciowych)liczba;
            }
            // Null, empty or unmatched text ends here with an ArgumentException that includes the
            // input.
            throw new ArgumentException("Nieprawidłowa wartośc w EGB_SpelnienieWarunkowDokladnosciowych: " + znak);
        }
    }
}
