/*
 * Builds a GES_UrzadzeniaSiecElektroenergetyczna from a base device by copying its common fields,
 * geometry included, and setting rodzajUrzadzenia.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_UrzadzeniaSiecElektroenergetyczna
    /// </summary>
    public static class GES_UrzadzeniaSiecElektroenergetycznaBuilder
    {
        public static GES_UrzadzeniaSiecElektroenergetyczna FromStrings(Dictionary<string, string> DictData, GES_UrzadzenieZwiazaneZPrzewodami urz)
        {
            GES_UrzadzeniaSiecElektroenergetyczna urzElektroenergetyczne = GES_UrzadzeniaZwiazaneZPrzewodamiBuilder.UrzadzenieZwCopyCommonFields<GES_UrzadzeniaSiecElektroenergetyczna>(urz);

            // The key is read without a ContainsKey check, so the dictionary must hold
            // rodzajUrzadzenia; ZZnaku converts the value to GES_RodzajUrzadzElektr.
            urzElektroenergetyczne.rodzajUrzadzenia = DictData["rodzajUrzadzenia"].ZZnaku<GES_RodzajUrzadzElektr>();

            return urzElektroenergetyczne;
        }
    }
}
