/*
 * Maps GES_Zrodlo values to and from the names in their XmlEnum attributes, the same names XML
 * serialization writes.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;


namespace BDOT500.DataModel.GESUT
{
    public static class GES_ZrodloExtensions
    {
        public static string NaZnak(this GES_Zrodlo rodzaj)
        {
            // Returns null when the value has no XmlEnum attribute or is not a named member, for
            // example an out-of-range cast integer.
            var xmlEnum = rodzaj.GetType()
                .GetField(rodzaj.ToString())?
                .GetCustomAttribute<XmlEnumAttribute>();
            return xmlEnum?.Name;
        }

        public static GES_Zrodlo ZZnaku(string znak)
        {
            // Scans every member and returns the first match; a null znak matches the first member
            // without the attribute, if there is one.
            foreach (GES_Zrodlo r in Enum.GetValues(typeof(GES_Zrodlo)))
            {
                if (r.NaZnak() == znak)
                    return r;
            }
            throw new ArgumentException("Brak rodzaju bloku dla znaku: " + znak);
        }
    }
}
