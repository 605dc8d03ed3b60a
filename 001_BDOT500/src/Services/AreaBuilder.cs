/*
 * Turns text such as "12.5_m2" into an Area: the part before the first underscore becomes the
 * numeric value and the next part becomes the unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BDOT500.DataModel.EGIB;

namespace BDOT500.Services
{
    public static class AreaBuilder
    {
        public static Area FromString(string data)
        {
            if (string.IsNullOrEmpty(data))
                return null;

            List<string> dataAsList = data.Split(new char[] { '_' }).ToList();

            // Text without an underscore yields null instead of an Area.
            if (dataAsList.Count() < 2)
                return null;

            Area area = new Area(0, "");
            FromStrings(dataAsList, ref area);
            return area;
        }

        /// <summary>
        /// Callers must pass at least two entries, because the list indexer throws otherwise.
        /// </summary>
        public static void FromStrings(List<string> DataAsList, ref Area area)
        {
            area.area = ToStringConverters.StringToDouble(DataAsList[0]);
            area.uom = DataAsList[1];
        }
    }
}
