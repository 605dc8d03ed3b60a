/*
 * Turns text into a GES_Eksploatacja by comparing it, case-sensitively, with each member name
 * rather than with any XmlEnum name.
 */
using System;

namespace BDOT500.DataModel.GESUT
{
    public static class GES_EksploatacjaExtensions
    {
        public static GES_Eksploatacja ZZnaku(string znak)
        {
            foreach (GES_Eksploatacja eksploatacja in Enum.GetValues(typeof(GES_Eksploatacja)))
            {
                if (eksploatacja.ToString() == znak)
                {
                    return eksploatacja;
                }
            }
            // Unknown or null text throws ArgumentException instead of returning a default.
            throw new ArgumentException("Brak rodzaju bloku dla znaku: " + znak);
        }
    }
}
