/*
 * Reports whether a projection code is in the fixed Reversed list; any code not in the list,
 * including zero or negative values, returns false.
 */
namespace BDOT500.Services
{
    using System;
    using System.Collections.Generic;

    internal static class ProjectionExtender
    {
        public static bool IsReversedXY(int projection)
        {
            if (Reversed.Contains(projection))
                return true;

            return false;
        }

        private static List<int> Reversed = new List<int> { 2176, 2177, 2178, 2179, 2180, 4326 };
    }
}
