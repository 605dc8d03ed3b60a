/*
 * Builds a GES_UrzadzeniaSiecCieplownicza from a base device by copying its common fields and
 * setting rodzajUrzadzenia.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_UrzadzeniaSiecCieplownicza
    /// </summary>
    public static class GES_UrzadzeniaSiecCieplowniczaBuilder
    {
        public static GES_UrzadzeniaSiecCieplownicza FromStrings(Dictionary<string, string> DictData, GES_UrzadzenieZwiazaneZPrzewodami urz)
        {
            GES_UrzadzeniaSiecCieplownicza urzCieplownicze = GES_UrzadzeniaZwiazaneZPrzewodamiBuilder.UrzadzenieZwCopyCommonFields<GES_UrzadzeniaSiecCieplownicza>(urz);

            // rodzajUrzadzenia is required here, unlike typPrzewodu in the conduit builders, so a
            // missing key throws KeyNotFoundException.
            urzCieplownicze.rodzajUrzadzenia = DictData["rodzajUrzadzenia"].ZZnaku<GES_RodzajUrzadzCiepl>();

            return urzCieplownicze;
        }
    }
}
