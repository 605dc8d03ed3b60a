/*
 * Builds a GES_UrzadzeniaSiecKanalizacyjna from a base device by copying its common fields and
 * setting rodzajUrzadzenia.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_UrzadzeniaSiecKanalizacyjna
    /// </summary>
    public static class GES_UrzadzeniaSiecKanalizacyjnaBuilder
    {
        public static GES_UrzadzeniaSiecKanalizacyjna FromStrings(Dictionary<string, string> DictData, GES_UrzadzenieZwiazaneZPrzewodami urz)
        {
            GES_UrzadzeniaSiecKanalizacyjna urzKanalizacyjne = GES_UrzadzeniaZwiazaneZPrzewodamiBuilder.UrzadzenieZwCopyCommonFields<GES_UrzadzeniaSiecKanalizacyjna>(urz);

            // rodzajUrzadzenia must be present because it is read without ContainsKey, and an
            // empty value is not filtered out the way rodzaj is for conduits.
            urzKanalizacyjne.rodzajUrzadzenia = DictData["rodzajUrzadzenia"].ZZnaku<GES_RodzajUrzadzKanal>();

            return urzKanalizacyjne;
        }
    }
}
