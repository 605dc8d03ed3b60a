/*
 * Builds a GES_PrzewodNiezidentyfikowany from a base conduit by copying its common fields.
 * srednica is the only type-specific key read, and no typPrzewodu is set.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_PrzewodNiezidentyfikowany
    /// </summary>
    public static class GES_PrzewodNiezidentyfikowanyBuilder
    {
        public static GES_PrzewodNiezidentyfikowany FromStrings(Dictionary<string, string> DictData, GES_Przewod przewod)
        {
            GES_PrzewodNiezidentyfikowany przewodNiezidentyfikowany = GES_PrzewodBuilder.PrzewodCopyCommonFields<GES_PrzewodNiezidentyfikowany>(przewod);

            // A present srednica must parse as an int, otherwise int.Parse throws.
            if (DictData.ContainsKey("srednica"))
                przewodNiezidentyfikowany.srednica = int.Parse(DictData["srednica"]);

            return przewodNiezidentyfikowany;
        }
    }
}
