/*
 * Builds a GES_PrzewodWodociagowy from a base conduit by copying its common fields, then reading
 * the optional typPrzewodu (via ZZnaku to GES_TypSUWP) and srednica keys.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_PrzewodWodociagowy
    /// </summary>
    public static class GES_PrzewodWodociagowyBuilder
    {
        public static GES_PrzewodWodociagowy FromStrings(Dictionary<string, string> DictData, GES_Przewod przewod)
        {
            GES_PrzewodWodociagowy PrzewodWodociagowy = GES_PrzewodBuilder.PrzewodCopyCommonFields<GES_PrzewodWodociagowy>(przewod);

            if (DictData.ContainsKey("typPrzewodu"))
                PrzewodWodociagowy.typPrzewodu = DictData["typPrzewodu"].ZZnaku<GES_TypSUWP>();

            // A present srednica must be an integer string, such as "110", which int.Parse turns
            // into 110; any other value throws.
            if (DictData.ContainsKey("srednica"))
                PrzewodWodociagowy.srednica = int.Parse(DictData["srednica"]);

            return PrzewodWodociagowy;
        }
    }
}
