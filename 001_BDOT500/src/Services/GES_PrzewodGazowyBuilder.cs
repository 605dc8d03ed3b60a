/*
 * Builds a GES_PrzewodGazowy from a base conduit by copying its common fields, then reading the
 * optional typPrzewodu (via ZZnaku to GES_TypSUGP) and srednica keys.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_PrzewodGazowy
    /// </summary>
    public static class GES_PrzewodGazowyBuilder
    {
        public static GES_PrzewodGazowy FromStrings(Dictionary<string, string> DictData, GES_Przewod przewod)
        {
            GES_PrzewodGazowy PrzewodGazowy = GES_PrzewodBuilder.PrzewodCopyCommonFields<GES_PrzewodGazowy>(przewod);

            if (DictData.ContainsKey("typPrzewodu"))
                PrzewodGazowy.typPrzewodu = DictData["typPrzewodu"].ZZnaku<GES_TypSUGP>();

            // An absent srednica leaves the default value, while a present non-integer value makes
            // int.Parse throw.
            if (DictData.ContainsKey("srednica"))
                PrzewodGazowy.srednica = int.Parse(DictData["srednica"]);

            return PrzewodGazowy;
        }
    }
}
