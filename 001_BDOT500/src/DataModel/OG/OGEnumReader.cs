/*
 * Matches a text value to a member of an enum type, first by member name and then by the text of
 * an EnumTextAttribute on a member. TryParseEnum returns false, with result left at its default,
 * when T is not an enum, the value is blank, or nothing matches.
 */
using System;
using System.Linq;
using System.Reflection;

namespace BDOT500.DataModel.OG
{
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumTextAttribute : Attribute
    {
        public string Text { get; }

        public EnumTextAttribute(string text)
        {
            Text = text;
        }
    }

    public static class OGEnumReader
    {
        public static bool TryParseEnum<T>(string value, out T result) where T : struct
        {
            result = default;

            if (!typeof(T).IsEnum)
                return false;

            if (string.IsNullOrWhiteSpace(value))
                return false;

            // Enum.TryParse also accepts numeric strings and comma-separated member names, so
            // input such as "1" is resolved here and never reaches the attribute scan.
            if (Enum.TryParse(value, ignoreCase: true, out result))
                return true;

            // The first field whose EnumTextAttribute text equals value, ignoring case, wins;
            // fields without the attribute are skipped.
            var fields = typeof(T).GetFields();

            foreach (var field in fields)
            {
                var attribute = field
                    .GetCustomAttributes(typeof(EnumTextAttribute), false)
                    .FirstOrDefault() as EnumTextAttribute;

                if (attribute != null &&
                    string.Equals(attribute.Text, value, StringComparison.OrdinalIgnoreCase))
                {
                    result = (T)field.GetValue(null);
                    return true;
                }
            }

            return false;
        }
    }
}
