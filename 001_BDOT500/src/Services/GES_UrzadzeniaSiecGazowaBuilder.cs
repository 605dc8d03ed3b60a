/*
 * Builds a GES_UrzadzeniaSiecGazowa from a base device by copying its common fields and setting
 * rodzajUrzadzenia.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_UrzadzeniaSiecGazowa
    /// </summary>
    public static class GES_UrzadzeniaSiecGazowaBuilder
    {
        public static GES_UrzadzeniaSiecGazowa FromStrings(Dictionary<string, string> DictData, GES_UrzadzenieZwiazaneZPrzewodami urz)
        {
            GES_UrzadzeniaSiecGazowa urzGazowe = GES_UrzadzeniaZwiazaneZPrzewodamiBuilder.UrzadzenieZwCopyCommonFields<GES_UrzadzeniaSiecGazowa>(urz);

            // This key is required, and its absence throws KeyNotFoundException; the string goes
            // through ZZnaku to GES_RodzajUrzadzGaz.
            urzGazowe.rodzajUrzadzenia = DictData["rodzajUrzadzenia"].ZZnaku<GES_RodzajUrzadzGaz>();

            return urzGazowe;
        }
    }
}
