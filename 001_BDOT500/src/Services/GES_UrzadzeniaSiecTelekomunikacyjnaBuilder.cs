/*
 * Builds a GES_UrzadzeniaSiecTelekomunikacyjna from a base device by copying its common fields and
 * setting rodzajUrzadzenia.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_UrzadzeniaSiecTelekomunikacyjna
    /// </summary>
    public static class GES_UrzadzeniaSiecTelekomunikacyjnaBuilder
    {
        public static GES_UrzadzeniaSiecTelekomunikacyjna FromStrings(Dictionary<string, string> DictData, GES_UrzadzenieZwiazaneZPrzewodami urz)
        {
            GES_UrzadzeniaSiecTelekomunikacyjna urzTelekomunikacyjne = GES_UrzadzeniaZwiazaneZPrzewodamiBuilder.UrzadzenieZwCopyCommonFields<GES_UrzadzeniaSiecTelekomunikacyjna>(urz);

            // The dictionary must contain rodzajUrzadzenia, otherwise the indexer throws; ZZnaku
            // converts the value to GES_RodzajUrzadzTelekom.
            urzTelekomunikacyjne.rodzajUrzadzenia = DictData["rodzajUrzadzenia"].ZZnaku<GES_RodzajUrzadzTelekom>();

            return urzTelekomunikacyjne;

        }
    }
}
