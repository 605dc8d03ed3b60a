/*
 * Two-way mapping between GES_RodzUrzadzTowLiniowe values and the XML codes declared on its
 * members by XmlEnum.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    public static class GES_RodzUrzadTowLinioweExtensions
    {
        // Konwersja na znak XML przez atrybut XmlEnum(Name=...)
        public static string NaZnak(this GES_RodzUrzadzTowLiniowe rodzaj)
        {
            // Finds the enum field by member name; an undefined value finds no field and yields
            // null, as a member without XmlEnum does.
            var atrybut = rodzaj.GetType()
                .GetField(rodzaj.ToString())?
                .GetCustomAttribute<XmlEnumAttribute>();

            return atrybut?.Name;
        }

        // Konwersja ze znaku XML na enum po atrybucie XmlEnum(Name=...)
        public static GES_RodzUrzadzTowLiniowe ZZnaku(string znak)
        {
            // Compares XML names, not member names, so a null znak matches the first member that
            // lacks an XmlEnum attribute.
            foreach (GES_RodzUrzadzTowLiniowe value in Enum.GetValues(typeof(GES_RodzUrzadzTowLiniowe)))
            {
                if (value.NaZnak() == znak)
                    return value;
            }
            throw new ArgumentException("Brak wartosci GES_RodzUrzadzTowLiniowe dla: " + znak);
        }

    
    }
}
