/*
 * Generic member-name parser callable on any string; T must be an enum type, otherwise
 * Enum.GetValues throws.
 */
using System;

namespace BDOT500.DataModel.GESUT
{
    public static class GES_TypXXXX
    {
        public static T ZZnaku<T>(this string znak)
        {
            foreach (T s in Enum.GetValues(typeof(T)))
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
