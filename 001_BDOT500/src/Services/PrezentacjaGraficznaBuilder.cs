/*
 * Fills the presentation fields shared by the EGB, GES and OT variants from a dictionary: object
 * code, any number of geometries, rotation, scaling, the presented-object link, id and name. Each
 * variant builder then adds its own labels.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.GML.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    public static class PrezentacjaGraficznaBuilder
    {
        public static void FromStrings(Dictionary<string, string> DictData, ref PrezentacjaGraficzna result)
        {
            if (DictData.ContainsKey("kodObiektu"))
                result.kodObiektu = DictData["kodObiektu"];

            // Every key starting with "geometria", such as "geometria1" and "geometria2", adds one
            // geometry to result.geometrie in enumeration order; each value must deserialize to
            // non-null GML.
            foreach (var t in DictData)
            {
                if (t.Key.StartsWith("geometria"))
                {
                    var l = t.Value.Length;
                    Geometry_GML geometryGML = GeometryToXmlStringSerializer.Deserialize(t.Value);
                    result.geometrie.Add(geometryGML.Geometry);
                }
            }

            if (DictData.ContainsKey("katObrotu") && double.TryParse(DictData["katObrotu"], out double katObrotu))
                result.katObrotu = katObrotu;

            if (DictData.ContainsKey("parametrPrzeskalowania") && double.TryParse(DictData["parametrPrzeskalowania"], out double parametrPrzeskalowania))
                result.parametrPrzeskalowania = parametrPrzeskalowania;

            // The raw value goes directly into a Link with "simple" as its second argument,
            // without going through LinkBuilder.
            if (DictData.ContainsKey("obiektPrzedstawiany"))
                result.obiektPrzedstawiany = new Link(DictData["obiektPrzedstawiany"], "simple");

            if (DictData.ContainsKey("id"))
                result.id = DictData["id"];

            if (DictData.ContainsKey("name"))
                result.name = DictData["name"];
        }
    }
}
