/*
 * XmlEnum-based conversion between GES_RodzajInneUrzadzTow values and their XML codes, in both
 * directions.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    public static class GES_RodzajInneUrzadzTowExtensions
    {
        public static string NaZnak(this GES_RodzajInneUrzadzTow rodzaj)
        {
            // Yields null when the value has no field or the field has no XmlEnum attribute.
            var atrybut = rodzaj.GetType()
                .GetField(rodzaj.ToString())?
                .GetCustomAttribute<XmlEnumAttribute>();

            return atrybut?.Name; 
        }

        public static GES_RodzajInneUrzadzTow ZZnaku(string znak)
        {
            // Linear scan over every member's XML code; if none matches, ArgumentException is
            // thrown.
            foreach (GES_RodzajInneUrzadzTow value in Enum.GetValues(typeof(GES_RodzajInneUrzadzTow)))
            {
                if (value.NaZnak() == znak)
                    return value;
            }
            throw new ArgumentException("Brak wartosci GES_RodzajInneUrzadzTow dla: " + znak);
        }

    
    }
}
