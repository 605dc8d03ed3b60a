/*
 * XML code conversion for GES_TypSUTP, including an overload that accepts a nullable value.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    public static class GES_TypSUTPExtensions
    {
        // Konwersja na znak XML przez atrybut XmlEnum(Name=...)
        public static string NaZnak(this GES_TypSUTP? ofu)
        {
            // An empty nullable maps to null without reaching reflection.
            if (!ofu.HasValue)
                return null;

            // Boxing a nullable that has a value yields the enum type, so the field lookup works
            // as in the non-nullable overload.
            var atrybut = ofu.GetType()
                .GetField(ofu.ToString())?
                .GetCustomAttribute<XmlEnumAttribute>();

            return atrybut?.Name;
        }

        public static string NaZnak(this GES_TypSUTP ofu)
        {
            var atrybut = ofu.GetType()
                .GetField(ofu.ToString())?
                .GetCustomAttribute<XmlEnumAttribute>();

            return atrybut?.Name;
        }

        // Konwersja ze znaku XML na enum po atrybucie XmlEnum(Name=...)
        public static GES_TypSUTP? ZZnaku(string znak)
        {
            // The return type is nullable, but the method never returns null: an unmatched code
            // throws instead.
            foreach (GES_TypSUTP value in Enum.GetValues(typeof(GES_TypSUTP)))
            {
                if (value.NaZnak() == znak)
                    return value;
            }
            throw new ArgumentException("Brak źródła dla znaku: " + znak);
        }
    }
}
