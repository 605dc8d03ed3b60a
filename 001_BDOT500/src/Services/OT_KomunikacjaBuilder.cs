/*
 * Builds an OT_Komunikacja transport object from a dictionary. The GML in "Geometria" gives the
 * geometry and "Rodzaj" gives the kind; optional keys give the surface, direction polyline and
 * position. OT_ObiektBDOT500Builder then fills the common BDOT500 fields.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.GML.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    public static class OT_KomunikacjaBuilder
    {
        public static OT_Komunikacja FromStrings(Dictionary<string, string> DictData)
        {
            Geometry_GML geometryGML = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"]);

            // innyObiektKomunikacyjny is only the constructor's starting kind; the initializer
            // overwrites it with the Rodzaj value straight away.
            var komunikacja = new OT_Komunikacja(OT_RodzajKomunikacja.innyObiektKomunikacyjny, geometryGML.Geometry)
            {
                rodzajObiektu = OT_RodzajKomunikacjaExtensions.ZZnaku(DictData["Rodzaj"])
            };

            if (DictData.ContainsKey("rodzajNawierzchni"))
                komunikacja.rodzajNawierzchni = OT_RodzajNawierzchniExtensions.ZZnaku(DictData["rodzajNawierzchni"]);

            if (DictData.ContainsKey("poliliniaKierunkowa"))
            {
                Geometry_GML geometryPoliliniaKierunkowaGML = GeometryToXmlStringSerializer.Deserialize(DictData["poliliniaKierunkowa"]);
                if (geometryPoliliniaKierunkowaGML != null)
                    komunikacja.poliliniaKierunkowa = geometryPoliliniaKierunkowaGML.Geometry;
            }

            // polozenie is parsed as a number and cast directly to the enum, so "1" becomes the
            // member whose value is 1; non-numeric text leaves the field unset.
            if (DictData.ContainsKey("polozenie") && int.TryParse(DictData["polozenie"], out int polozenie))
                komunikacja.polozenie = (OT_PolozenieCiaguKomunikacyjnego)polozenie;

            OT_ObiektBDOT500Builder.FromStrings(komunikacja, DictData);

            return komunikacja;
        }
    }
}
