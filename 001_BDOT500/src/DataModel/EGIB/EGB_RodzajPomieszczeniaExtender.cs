/*
 * Writes EGB_RodzajPomieszczenia as its integer value in text. It reads the value back from either
 * a member name, compared without regard to case, or a number defined in the enum; other text,
 * null included, raises ArgumentException.
 */
using System;

namespace BDOT500.DataModel.EGIB
{
    public class EGB_RodzajPomieszczeniaExtender
    {
        public static string ToString(EGB_RodzajPomieszczenia wartosc)
        {
            return ((int)wartosc).ToString();
        }

        public static EGB_RodzajPomieszczenia FromString(string znak)
        {
            if (Enum.TryParse(znak, true, out EGB_RodzajPomieszczenia rodzaj))
            {
                return rodzaj;
            }
            if (int.TryParse(znak, out int liczba) && Enum.IsDefined(typeof(EGB_RodzajPomieszczenia), liczba))
            {
                return (EGB_RodzajPomieszczenia)liczba;
            }
            throw new ArgumentException("Nieprawidłowa wartośc w EGB_RodzajPomieszczenia: " + znak);
        }
    }
}
