/*
 * Member-name lookup for GES_Przebieg, following the same exact-match rule as the other ZZnaku
 * helpers.
 */
using System;

namespace BDOT500.DataModel.GESUT
{
    public static class GES_PrzebiegExtensions
    {
        public static GES_Przebieg ZZnaku(string znak)
        {
            foreach (GES_Przebieg v in Enum.GetValues(typeof(GES_Przebieg)))
            {
                if (v.ToString() == znak)
                    return v;
            }
            // Throws when nothing matches, with the same message text as the other parsers.
            throw new ArgumentException("Brak rodzaju bloku dla znaku: " + znak);
        }
    }
}
