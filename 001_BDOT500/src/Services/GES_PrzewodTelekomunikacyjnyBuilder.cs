/*
 * Builds a GES_PrzewodTelekomunikacyjny from a base conduit by copying its common fields, then
 * reading the optional typPrzewodu and the required wiazka flag.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_PrzewodTelekomunikacyjny
    /// </summary>
    public static class GES_PrzewodTelekomunikacyjnyBuilder
    {
        public static GES_PrzewodTelekomunikacyjny FromStrings(Dictionary<string, string> DictData, GES_Przewod przewod)
        {
            GES_PrzewodTelekomunikacyjny PrzewodTelekomunikacyjny = GES_PrzewodBuilder.PrzewodCopyCommonFields<GES_PrzewodTelekomunikacyjny>(przewod);

            if (DictData.ContainsKey("typPrzewodu"))
                PrzewodTelekomunikacyjny.typPrzewodu = DictData["typPrzewodu"].ZZnaku<GES_TypSUTP>();

            // wiazka is required: a missing key throws KeyNotFoundException. Boolean.Parse accepts
            // only true or false, in any letter case, and throws FormatException for anything
            // else.
            PrzewodTelekomunikacyjny.wiazka = Boolean.Parse(DictData["wiazka"]);

            return PrzewodTelekomunikacyjny;
        }
    }
}
