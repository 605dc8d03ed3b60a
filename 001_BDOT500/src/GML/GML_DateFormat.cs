/*
 * Renders timestamps as date, 'T' and 24-hour time to the second, or as date only; an empty
 * nullable yields null.
 */
using System;

namespace BDOT500.GML
{
    public class GML_DateFormat
    {
        public static string Format(DateTime date) { return date.ToString("yyyy-MM-ddTHH:mm:ss"); }
        public static string Format(DateTime? date) { return date.HasValue ? date.Value.ToString("yyyy-MM-ddTHH:mm:ss") : null; }
        public static string FormatDate(DateTime date) { return date.ToString("yyyy-MM-dd"); }
    }
}
