/*
 * Parses text into GES_Status by an exact member-name match; unmatched or null text throws
 * ArgumentException.
 */
using System;

namespace BDOT500.DataModel.GESUT
{
    public static class GES_StatusExtensions
    {
        public static GES_Status ZZnaku(string znak)
        {
            foreach (GES_Status s in Enum.GetValues(typeof(GES_Status)))
            {
                if (s.ToString() == znak)
                {
                    return s;
                }
            }
            throw new ArgumentException("Brak rodzaju bloku dla znaku: " + znak);
        }
    }
}
