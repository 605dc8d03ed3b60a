/*
 * Builds an OT_Wody water object from a dictionary. It reads the required geometry and kind, an
 * optional proper name, and optional start and end points of the slope top. It then fills the
 * common BDOT500 fields via OT_ObiektBDOT500Builder.
 */
using System.Collections.Generic;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.GML.Geometry;

namespace BDOT500.Services
{
    public static class OT_WodyBuilder
    {
        public static OT_Wody FromStrings(Dictionary<string, string> DictData)
        {
            Geometry_GML geometryGML = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"]);

            // The kind passed to the constructor is replaced on the next line by the value parsed
            // from Rodzaj, which is required.
            var woda = new OT_Wody(OT_RodzajWody.innyObiekt, geometryGML.Geometry, null, null);
            woda.rodzajObiektu = OT_RodzajWodyExtensions.ZZnaku(DictData["Rodzaj"]);

            if (DictData.ContainsKey("nazwaWlasna"))
                woda.nazwaWlasna = DictData["nazwaWlasna"];

            if (DictData.ContainsKey("poczatekGorySkarpy"))
            {
                Geometry_GML point_GML = GeometryToXmlStringSerializer.Deserialize(DictData["poczatekGorySkarpy"]);
                // A value that deserializes to a geometry other than a point sets the field to
                // null through the as cast; a null deserialization leaves the field unset.
                if (point_GML != null) woda.poczatekGorySkarpy = point_GML.Geometry as Point;
            }

            if (DictData.ContainsKey("koniecGorySkarpy"))
            {
                Geometry_GML point_GML = GeometryToXmlStringSerializer.Deserialize(DictData["koniecGorySkarpy"]);
                if (point_GML != null) woda.koniecGorySkarpy = point_GML.Geometry as Point;
            }
            OT_ObiektBDOT500Builder.FromStrings(woda, DictData);

            return woda;
        }
    }
}
