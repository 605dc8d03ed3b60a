/*
 * Builds an OT_Ogrodzenia fence from a dictionary. The geometry comes from the GML in "Geometria"
 * and the kind from "rodzaj"; both keys are required. The common BDOT500 fields are then filled
 * via OT_ObiektBDOT500Builder.
 */
using BDOT500.DataModel;
using BDOT500.GML.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    public static class OT_OgrodzeniaBuilder
    {
        public static OT_Ogrodzenia FromStrings(Dictionary<string, string> DictData)
        {
            Geometry_GML geometryGML = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"]);
            var ogrodzenia = new OT_Ogrodzenia
            {
                geometria = geometryGML.Geometry,
                rodzaj = OT_RodzajOgrodzeniaExtensions.ZZnaku(DictData["rodzaj"])
            };
            OT_ObiektBDOT500Builder.FromStrings(ogrodzenia, DictData);

            return ogrodzenia;
        }
    }
}
