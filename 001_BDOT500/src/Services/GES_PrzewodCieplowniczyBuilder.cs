/*
 * Builds a GES_PrzewodCieplowniczy from a base conduit by copying its common fields, then reading
 * the optional typPrzewodu and srednica keys.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_PrzewodCieplowniczy
    /// </summary>
    public static class GES_PrzewodCieplowniczyBuilder
    {
        public static GES_PrzewodCieplowniczy FromStrings(Dictionary<string, string> DictData, GES_Przewod przewod)
        {
            GES_PrzewodCieplowniczy PrzewodCieplowniczy = GES_PrzewodBuilder.PrzewodCopyCommonFields<GES_PrzewodCieplowniczy>(przewod);

            if (DictData.ContainsKey("typPrzewodu"))
                PrzewodCieplowniczy.typPrzewodu = DictData["typPrzewodu"].ZZnaku<GES_TypSUCP>();

            // srednica goes through int.Parse, so a value that is present but non-numeric or out
            // of range throws FormatException or OverflowException.
            if (DictData.ContainsKey("srednica"))
                PrzewodCieplowniczy.srednica = int.Parse(DictData["srednica"]);

            return PrzewodCieplowniczy;
        }
    }
}
