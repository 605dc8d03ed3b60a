/*
 * Builds an OT_SportIRekreacja sports object from the GML geometry in "Geometria" and the kind in
 * "Rodzaj", then fills the common BDOT500 fields.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.GML.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    public static class OT_SportBuilder
    {
        public static OT_SportIRekreacja FromStrings(Dictionary<string, string> DictData)
        {
            Geometry_GML geometryGML = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"]);
            // innyObiektSportowy is only the initial kind; the initializer replaces it with the
            // Rodzaj value.
            var sport = new OT_SportIRekreacja(OT_RodzajObiektuSport.innyObiektSportowy, geometryGML.Geometry)
            {
                RodzajObiektu = OT_RodzajObiektuSportExtensions.ZZnaku(DictData["Rodzaj"])
            };
            OT_ObiektBDOT500Builder.FromStrings(sport, DictData);

            return sport;
        }
    }
}
