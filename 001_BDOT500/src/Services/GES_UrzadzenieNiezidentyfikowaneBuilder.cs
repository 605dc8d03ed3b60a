/*
 * Builds a GES_UrzadzenieNiezidentyfikowane from a base device by copying only its common fields.
 * Unlike the other device builders, it reads no keys from DictData, so no rodzajUrzadzenia is
 * needed.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_UrzadzenieNiezidentyfikowane
    /// </summary>
    public static class GES_UrzadzenieNiezidentyfikowaneBuilder
    {
        public static GES_UrzadzenieNiezidentyfikowane FromStrings(Dictionary<string, string> DictData, GES_UrzadzenieZwiazaneZPrzewodami urz)
        {
            GES_UrzadzenieNiezidentyfikowane urzNiezidentyfikowane = GES_UrzadzeniaZwiazaneZPrzewodamiBuilder.UrzadzenieZwCopyCommonFields<GES_UrzadzenieNiezidentyfikowane>(urz);
            return urzNiezidentyfikowane;
        }
    }
}
