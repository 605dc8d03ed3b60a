/*
 * Builds a GES_Rzedna elevation record from a dictionary. The geometry comes from the GML in
 * "Geometria", followed by optional top, bottom and plain elevation values, and finally the common
 * GESUT fields via GES_OgolnyObiektBuilder.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.GESUT;
using BDOT500.GML.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    public static class GES_RzednaBuilder
    {
        public static GES_Rzedna FromStrings(Dictionary<string, string> DictData)
        {
            // The null-conditional leaves geometria null when deserialization yields null; the
            // Geometria key itself must exist.
            GeometryBase geometry = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"])?.Geometry;

            var rzedna = new GES_Rzedna();

            rzedna.geometria = geometry;

            if (DictData.ContainsKey("rzednaGory"))
                rzedna.rzednaGory = ToStringConverters.StringToDouble(DictData["rzednaGory"]);

            if (DictData.ContainsKey("rzednaDolu"))
                rzedna.rzednaDolu = ToStringConverters.StringToDouble(DictData["rzednaDolu"]);

            if (DictData.ContainsKey("rzedna"))
                rzedna.rzedna = ToStringConverters.StringToDouble(DictData["rzedna"]);

            GES_OgolnyObiektBuilder.FromStrings(rzedna, DictData);

            return rzedna;
        }
    }
}
