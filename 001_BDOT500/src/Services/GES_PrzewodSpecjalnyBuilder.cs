/*
 * Builds a GES_PrzewodSpecjalny from a base conduit by copying its common fields, then reading the
 * optional typPrzewodu (via ZZnaku to GES_TypSUSP) and srednica keys.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_PrzewodSpecjalny
    /// </summary>
    public static class GES_PrzewodSpecjalnyBuilder
    {
        public static GES_PrzewodSpecjalny FromStrings(Dictionary<string, string> DictData, GES_Przewod przewod)
        {
            GES_PrzewodSpecjalny PrzewodSpecjalny = GES_PrzewodBuilder.PrzewodCopyCommonFields<GES_PrzewodSpecjalny>(przewod);

            if (DictData.ContainsKey("typPrzewodu"))
                PrzewodSpecjalny.typPrzewodu = DictData["typPrzewodu"].ZZnaku<GES_TypSUSP>();

            // srednica is stored only when present, and a non-numeric value makes int.Parse throw.
            if (DictData.ContainsKey("srednica"))
                PrzewodSpecjalny.srednica = int.Parse(DictData["srednica"]);

            return PrzewodSpecjalny;
        }
    }
}
