/*
 * Fills the general attributes of a GES_OgolnyObiekt in place from a string dictionary, as an
 * extension method that returns nothing. ID, startObiekt, startWersjaObiekt and zrodlo are
 * required keys; the end dates, acceptance date and numerOperatu are optional.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Zawiera wszystkie metody rozszerzające ogólne atrybuty obsługiwane przez obiekty tworzące
    /// podklasy klasy <see cref="GES_ObiektGESUT"><c>GES_ObiektGESUT</c></see>.
    /// </summary>
    public static class GES_OgolnyObiektBuilder
    {

        internal static void FromStrings(this GES_OgolnyObiekt obiekt, Dictionary<string, string> DictData)
        {
            // A missing required key makes the indexer throw KeyNotFoundException partway through,
            // and fields assigned before that point stay set on the object.
            obiekt.idIIP = new idIIP(new GES_IdentyfikatorIIP(DictData["ID"]));
            obiekt.startObiekt = DataFormatProvider.ToDate(DictData["startObiekt"]);
            obiekt.startWersjaObiekt = DataFormatProvider.ToDate(DictData["startWersjaObiekt"]);

            if (DictData.ContainsKey("koniecWersjaObiekt"))
                obiekt.koniecWersjaObiekt = DataFormatProvider.ToDateOrNull(DictData["koniecWersjaObiekt"]);

            if (DictData.ContainsKey("koniecObiekt"))
                obiekt.koniecObiekt = DataFormatProvider.ToDateOrNull(DictData["koniecObiekt"]);

            obiekt.zrodlo = GES_ZrodloExtensions.ZZnaku(DictData["zrodlo"]);

            if (DictData.ContainsKey("dataPrzyjeciaDoZasobu"))
                obiekt.dataPrzyjeciaDoZasobu = DataFormatProvider.ToDateOrNull(DictData["dataPrzyjeciaDoZasobu"]);

            if (DictData.ContainsKey("numerOperatu"))
                obiekt.numerOperatu = DictData["numerOperatu"];
        }
    }
}
