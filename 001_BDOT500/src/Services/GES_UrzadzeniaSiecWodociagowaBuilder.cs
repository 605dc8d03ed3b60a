/*
 * Builds a GES_UrzadzeniaSiecWodociagowa from a base device by copying its common fields and
 * setting rodzajUrzadzenia.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_UrzadzeniaSiecWodociagowa
    /// </summary>
    public static class GES_UrzadzeniaSiecWodociagowaBuilder
    {
        public static GES_UrzadzeniaSiecWodociagowa FromStrings(Dictionary<string, string> DictData, GES_UrzadzenieZwiazaneZPrzewodami urz)
        {
            GES_UrzadzeniaSiecWodociagowa urzWodociagowe = GES_UrzadzeniaZwiazaneZPrzewodamiBuilder.UrzadzenieZwCopyCommonFields<GES_UrzadzeniaSiecWodociagowa>(urz);

            // This key is required and read without a ContainsKey check; ZZnaku converts it to
            // GES_RodzajUrzadzWod.
            urzWodociagowe.rodzajUrzadzenia = DictData["rodzajUrzadzenia"].ZZnaku<GES_RodzajUrzadzWod>();

            return urzWodociagowe;


        }
    }

}
