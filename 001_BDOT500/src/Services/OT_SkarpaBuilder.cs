/*
 * Builds an OT_Skarpa slope from a dictionary. It reads the required GML geometry in "Geometria",
 * the optional kind, and the optional start and end points of the slope top. It then fills the
 * common BDOT500 fields via OT_ObiektBDOT500Builder.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.GML.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    public static class OT_SkarpaBuilder
    {
        public static OT_Skarpa FromStrings(Dictionary<string, string> DictData)
        {
            Geometry_GML geometryGML = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"]);

            var skarpa = new OT_Skarpa { geometria = geometryGML.Geometry };
            if (DictData.ContainsKey("rodzajSkarpy"))
                skarpa.rodzajSkarpy = OT_RodzajSkarpyExtensions.ZZnaku(DictData["rodzajSkarpy"]);
            if (DictData.ContainsKey("poczatekGorySkarpy"))
            {
                Geometry_GML point_GML = GeometryToXmlStringSerializer.Deserialize(DictData["poczatekGorySkarpy"]);
                // The as cast sets the field to null when the GML is not a point, while a value
                // that deserializes to null leaves the field untouched.
                if (point_GML != null) skarpa.poczatekGorySkarpy = point_GML.Geometry as Point;
            }

            if (DictData.ContainsKey("koniecGorySkarpy"))
            {
                Geometry_GML point_GML = GeometryToXmlStringSerializer.Deserialize(DictData["koniecGorySkarpy"]);
                if (point_GML != null) skarpa.koniecGorySkarpy = point_GML.Geometry as Point;
            }
            OT_ObiektBDOT500Builder.FromStrings(skarpa, DictData);

            return skarpa;
        }
    }
}
