/*
 * Extension that fills the fields shared by every BDOT500 topographic object from a dictionary:
 * local identifier, lifecycle dates, source, acceptance date, info and operat number. The OT_
 * builders call it last, after setting their own fields.
 */
using BDOT500.DataModel;
using System.Collections.Generic;

namespace BDOT500.Services
{
    public static class OT_ObiektBDOT500Builder
    {
        internal static void FromStrings(this OT_ObiektBDOT500 ot, Dictionary<string, string> DictData)
        {
            // ID, startObiekt, startWersjaObiekt and zrodlo are required, and a missing one throws
            // KeyNotFoundException.
            ot.LocalID = id(DictData["ID"]);

            ot.startObiekt = DataFormatProvider.ToDate(DictData["startObiekt"]);
            ot.startWersjaObiekt = DataFormatProvider.ToDate(DictData["startWersjaObiekt"]);

            if (DictData.ContainsKey("koniecWersjaObiekt"))
                ot.koniecWersjaObiekt = DataFormatProvider.ToDateOrNull(DictData["koniecWersjaObiekt"]);
            if (DictData.ContainsKey("koniecObiekt"))
                ot.koniecObiekt = DataFormatProvider.ToDateOrNull(DictData["koniecObiekt"]);

            ot.zrodlo = OT_ZrodloExtensions.ZZnaku(DictData["zrodlo"]);

            if (DictData.ContainsKey("dataPrzyjeciaDoZasobu"))
                ot.dataPrzyjeciaDoZasobu = DataFormatProvider.ToDateOrNull(DictData["dataPrzyjeciaDoZasobu"]);

            // info and numerOperatu are set only when non-empty, so an empty value keeps the
            // existing one.
            if (DictData.ContainsKey("info") && !string.IsNullOrEmpty(DictData["info"]))
                ot.info = DictData["info"];

            if (DictData.ContainsKey("numerOperatu") && !string.IsNullOrEmpty(DictData["numerOperatu"]))
                ot.numerOperatu = DictData["numerOperatu"];
        }
        private static idIIP id(string v) => new idIIP(new OT_IdentyfikatorIIP(v));
    }
}
