/*
 * Extension that fills the common EGIB object fields from a key/value dictionary: identifier,
 * lifecycle dates, and links to documents, technical reports and version or removal bases. Only ID
 * is read unconditionally; every other key is applied only when present, so absent keys keep
 * whatever the object already holds.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using System.Collections.Generic;

namespace BDOT500.Services
{
    public static class EGB_OgolnyObiektBuilder
    {
        internal static void FromStrings(this EGB_OgolnyObiekt egb, Dictionary<string, string> DictData)
        {
            // A missing ID key throws KeyNotFoundException before any other field is set.
            egb.idIIP = new EGB_IdentyfikatorIIP(DictData["ID"]);

            if (DictData.ContainsKey("startObiekt"))
                egb.startObiekt = DataFormatProvider.ToDate(DictData["startObiekt"]);

            if (DictData.ContainsKey("startWersjaObiekt"))
                egb.startWersjaObiekt = DataFormatProvider.ToDate(DictData["startWersjaObiekt"]);

            if (DictData.ContainsKey("koniecWersjaObiekt"))
                egb.koniecWersjaObiekt = DataFormatProvider.ToDateOrNull(DictData["koniecWersjaObiekt"]);

            if (DictData.ContainsKey("koniecObiekt"))
                egb.koniecObiekt = DataFormatProvider.ToDateOrNull(DictData["koniecObiekt"]);

            if (DictData.ContainsKey("dokument2"))
            {
                // LinkBuilder's return value is ignored here, so the list is assigned whether or
                // not parsing succeeded.
                var ld = new List<Link>();
                LinkBuilder.FromString(DictData["dokument2"], ref ld);
                egb.dokument2 = ld;
            }

            if (DictData.ContainsKey("operatTechniczny2"))
            {
                var lo = new List<Link>();
                LinkBuilder.FromString(DictData["operatTechniczny2"], ref lo);
                egb.operatTechniczny2 = lo;
            }
            if (DictData.ContainsKey("podstawaUtworzeniaWersjiObiektu"))
            {
                // Unlike the register-unit and subject builders, the link is assigned whatever
                // LinkBuilder returns. It starts as Link("", "simple").
                ILink link = new Link("", "simple");
                LinkBuilder.FromString(DictData["podstawaUtworzeniaWersjiObiektu"], ref link);
                egb.podstawaUtworzeniaWersjiObiektu = link as Link;
            }
            if (DictData.ContainsKey("podstawaUsunieciaObiektu"))
            {
                ILink link = new Link("", "simple");
                LinkBuilder.FromString(DictData["podstawaUsunieciaObiektu"], ref link);
                egb.podstawaUsunieciaObiektu = link as Link;
            }
        }
    }
}
