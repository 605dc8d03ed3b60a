/*
 * Builds a GES_PrzewodElektroenergetyczny from a base conduit by copying its common fields and
 * reading only the optional typPrzewodu key, which ZZnaku converts to GES_TypSUEP.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_PrzewodElektroenergetyczny
    /// </summary>
    public static class GES_PrzewodElektroenergetycznyBuilder
    {
        public static GES_PrzewodElektroenergetyczny FromStrings(Dictionary<string, string> DictData, GES_Przewod przewod)
        {
            GES_PrzewodElektroenergetyczny PrzewodElektroenergetyczny = GES_PrzewodBuilder.PrzewodCopyCommonFields<GES_PrzewodElektroenergetyczny>(przewod);

            // No srednica key is read for this type, so any such value in the dictionary is
            // ignored.
            if (DictData.ContainsKey("typPrzewodu"))
                PrzewodElektroenergetyczny.typPrzewodu = DictData["typPrzewodu"].ZZnaku<GES_TypSUEP>();

            return PrzewodElektroenergetyczny;
        }
    }
}
