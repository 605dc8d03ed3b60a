/*
 * Fills a label (Etykieta) from either a '|'-separated property string or a dictionary that is
 * already exploded. The string overload splits on SEPARATOR, explodes the pieces with
 * FeatureFromStringsBuilder.ExplodeData and passes them to the dictionary overload. That overload
 * sets the position, justification, rotation angle, reference geometry and scaling.
 */
using System.Collections.Generic;
using BDOT500.DataModel;
using BDOT500.GML.Geometry;


namespace BDOT500.Services
{
    public static class EtykietaBuilder
    {
        public const char SEPARATOR = '|';
        internal static void FromString(string DictData, Etykieta e)
        {
            FromString(FeatureFromStringsBuilder.ExplodeData(new List<string>(DictData.Split(SEPARATOR))), e);
        }

        internal static void FromString(Dictionary<string, string> DictData, Etykieta result)
        {
            // geometria is required and must deserialize to a Point_GML; a missing key throws
            // KeyNotFoundException.
            var geometriagml = GeometryToXmlStringSerializer.Deserialize(DictData["geometria"]) as Point_GML;
            result.geometria = geometriagml.Px;

            // Numeric fields are set only when present and parsable; otherwise the label keeps its
            // current value.
            if (DictData.ContainsKey("justyfikacja") && int.TryParse(DictData["justyfikacja"], out int justyfikacja))
                result.justyfikacja = justyfikacja;

            if (DictData.ContainsKey("katObrotu") && double.TryParse(DictData["katObrotu"], out double katObrotu))
                result.katObrotu = katObrotu;

            // odnosnik is optional, and a value that deserializes to null leaves the field
            // unchanged.
            if (DictData.ContainsKey("odnosnik"))
            {
                Geometry_GML geometryGML = GeometryToXmlStringSerializer.Deserialize(DictData["odnosnik"]);
                if (geometryGML != null) result.odnosnik = geometryGML.Geometry;
            }

            if (DictData.ContainsKey("parametrPrzeskalowania") && double.TryParse(DictData["parametrPrzeskalowania"], out double parametrPrzeskalowania))
                result.parametrPrzeskalowania = parametrPrzeskalowania;
        }
    }
}
