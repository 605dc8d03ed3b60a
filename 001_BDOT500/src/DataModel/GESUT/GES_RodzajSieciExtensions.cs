/*
 * Converts GES_RodzajSieci values to and from XML codes, and splits a delimited text field into a
 * list of values.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

namespace BDOT500.DataModel.GESUT
{
    public static class GES_RodzajSieciExtensions
    {
        // Konwersja na znak XML przez atrybut XmlEnum(Name=...)
        public static string NaZnak(this GES_RodzajSieci rodzaj)
        {
            var atrybut = rodzaj.GetType().GetField(rodzaj.ToString())?
                           .GetCustomAttribute<XmlEnumAttribute>();
            return atrybut?.Name;
        }

        // Konwersja ze znaku XML na enum po atrybucie XmlEnum(Name=...)
        public static GES_RodzajSieci ZZnaku(string znak)
        {
            foreach (GES_RodzajSieci value in Enum.GetValues(typeof(GES_RodzajSieci)))
            {
                if (value.NaZnak() == znak)
                    return value;
            }
            throw new ArgumentException("Brak wartosci GES_RodzajSieci dla: " + znak);
        }

        // Parsowanie pola rodzajSieci z GESUT_PrzewodOWlasciwosciach
        // Separatory: "," ";" "|"
        public static List<GES_RodzajSieci> ListaRodzajSieci(string raw)
        {
            var wynik = new List<GES_RodzajSieci>();
            // Null, empty or whitespace input gives an empty list, never null.
            if (String.IsNullOrWhiteSpace(raw)) return wynik;

            // Example: "a; b||c" splits into "a", " b" and "c", and the empty piece between the
            // two bars is dropped.
            var parts = raw.Split(new[] { ',', ';', '|' },
                                  StringSplitOptions.RemoveEmptyEntries);

            foreach (var p in parts)
            {
                // Parses member names case-sensitively, not XML codes as ZZnaku does; unknown
                // pieces are skipped silently, duplicates are kept, and Enum.TryParse also accepts
                // numeric text.
                if (Enum.TryParse(p.Trim(), out GES_RodzajSieci rodzaj))
                {
                    wynik.Add(rodzaj);
                }
            }
            return wynik;
        }
    }
}
