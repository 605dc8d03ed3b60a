/*
 * Splits a string into consecutive pieces of at most chunkSize characters, in order, and the last
 * piece may be shorter. For example, "abcdefg" with size 3 gives "abc", "def", "g". A null or
 * empty string, or a size of zero or less, returns null instead of a list.
 */
using RenneVio.services;
using System.Collections.Generic;

namespace RenneVio.services
{
    public static class StringExtensions
    {
        public static List<string> SplitByLength(this string str, int chunkSize)
        {
            if (string.IsNullOrEmpty(str) || chunkSize <= 0)
            {
                return null;
            }

            List<string> result = new List<string>();

            for (int i = 0; i < str.Length; i += chunkSize)
            {
                int length = System.Math.Min(chunkSize, str.Length - i);
                result.Add(str.Substring(i, length));
            }

            return result;
        }
    }

}
