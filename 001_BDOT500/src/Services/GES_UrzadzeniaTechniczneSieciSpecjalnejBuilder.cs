/*
 * Builds a GES_UrzadzeniaTechniczneSieciSpecjalnej from a base device by copying its common fields
 * and setting rodzajUrzadzenia.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_UrzadzeniaTechniczneSieciSpecjalnej
    /// </summary>
    public static class GES_UrzadzeniaTechniczneSieciSpecjalnejBuilder
    {
        public static GES_UrzadzeniaTechniczneSieciSpecjalnej FromStrings(Dictionary<string, string> DictData, GES_UrzadzenieZwiazaneZPrzewodami urz)
        {
            GES_UrzadzeniaTechniczneSieciSpecjalnej urzSpecjalne = GES_UrzadzeniaZwiazaneZPrzewodamiBuilder.UrzadzenieZwCopyCommonFields<GES_UrzadzeniaTechniczneSieciSpecjalnej>(urz);

            // rodzajUrzadzenia must be present or the indexer throws KeyNotFoundException; ZZnaku
            // converts the value to GES_RodzajUrzadzSpecj.
            urzSpecjalne.rodzajUrzadzenia = DictData["rodzajUrzadzenia"].ZZnaku<GES_RodzajUrzadzSpecj>();

            return urzSpecjalne;
        }
    }
}
