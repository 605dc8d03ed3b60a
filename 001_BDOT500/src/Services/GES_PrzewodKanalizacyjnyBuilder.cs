/*
 * Builds a GES_PrzewodKanalizacyjny from a base conduit by copying its common fields and reading
 * five optional keys: typPrzewodu, rodzaj, srednica, wymiarPionowy and wymiarPoziomy.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_PrzewodKanalizacyjny
    /// </summary>
    public static class GES_PrzewodKanalizacyjnyBuilder
    {
        public static GES_PrzewodKanalizacyjny FromStrings(Dictionary<string, string> DictData, GES_Przewod przewod)
        {
            GES_PrzewodKanalizacyjny PrzewodKanalizacyjny = GES_PrzewodBuilder.PrzewodCopyCommonFields<GES_PrzewodKanalizacyjny>(przewod);

            if (DictData.ContainsKey("typPrzewodu"))
                PrzewodKanalizacyjny.typPrzewodu = DictData["typPrzewodu"].ZZnaku<GES_TypSUKP>();

            // rodzaj is also skipped when its value is empty, so "" behaves like a missing key
            // instead of reaching ZZnaku.
            if (DictData.ContainsKey("rodzaj") && DictData["rodzaj"] != "")
                PrzewodKanalizacyjny.rodzaj = DictData["rodzaj"].ZZnaku<GES_RodzajKanalizacji>();

            // The numeric keys get no emptiness check: an empty or non-integer value makes
            // int.Parse throw FormatException.
            if (DictData.ContainsKey("srednica"))
                PrzewodKanalizacyjny.srednica = int.Parse(DictData["srednica"]);

            if (DictData.ContainsKey("wymiarPionowy"))
                PrzewodKanalizacyjny.wymiarPionowy = int.Parse(DictData["wymiarPionowy"]);

            if (DictData.ContainsKey("wymiarPoziomy"))
                PrzewodKanalizacyjny.wymiarPoziomy = int.Parse(DictData["wymiarPoziomy"]);

            return PrzewodKanalizacyjny;
        }
    }
}
