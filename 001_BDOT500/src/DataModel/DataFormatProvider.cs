/*
 * String-to-DateTime extensions that parse one fixed pattern under the invariant culture; the time
 * part uses hyphens instead of colons, so text with colons never matches.
 */
using System;
using System.Globalization;

namespace BDOT500.DataModel
{
    public static class DataFormatProvider
    {
        public static string Format { get { return "yyyy-MM-ddTHH-mm-ss"; } }
        public static DateTime ToDate(this string v)
        {
            string format = Format;
            IFormatProvider provider = CultureInfo.InvariantCulture.DateTimeFormat;

            return DateTime.ParseExact(v, format, provider);
        }
        /// <summary>
        /// Same parse as ToDate, but null input or any parse failure returns null instead of
        /// letting ArgumentNullException or FormatException escape.
        /// </summary>
        public static DateTime? ToDateOrNull(this string v)
        {
            if (v == null)
                return null;
            try
            {
                string format = Format;
                IFormatProvider provider = CultureInfo.InvariantCulture.DateTimeFormat;

                return DateTime.ParseExact(v, format, provider);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
