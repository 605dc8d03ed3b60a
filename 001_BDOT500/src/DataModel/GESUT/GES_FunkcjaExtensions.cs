/*
 * Parses text into GES_Funkcja by an exact, case-sensitive match against member names, with no
 * fallback value.
 */
using System;

namespace BDOT500.DataModel.GESUT
{
    public static class GES_FunkcjaExtensions
    {
        public static GES_Funkcja ZZnaku(string znak)
        {
            foreach (GES_Funkcja funkcja in Enum.GetValues(typeof(GES_Funkcja)))
            {
                if (funkcja.ToString() == znak)
                {
                    return funkcja;
                }
            }
            // Reached when no member name equals znak, null included.
            throw new ArgumentException("Brak rodzaju bloku dla znaku: " + znak);
        }
    }
}
