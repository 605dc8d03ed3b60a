/*
 * Builds a GESUT utility object from a key/value dictionary. It first fills the fields every
 * GES_ObiektGESUT shares. Then, based on the "Type" value, it hands the object to a specialised
 * builder for wires, related devices, linear accompanying devices or other accompanying devices,
 * and keeps the object that builder returns. If Type matches none of these, the common object is
 * returned unchanged.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;

namespace BDOT500.Services
{
    public static class GES_ObiektGESUTBuilder
    {
        public static GES_ObiektGESUT FromStrings(System.Collections.Generic.Dictionary<string, string> DictData)
        {
            // ID, startObiekt, startWersjaObiekt, zrodlo, status and Type are required, and a
            // missing one throws KeyNotFoundException; all other keys are optional.
            var OBJ = new GES_ObiektGESUT
            {
                idIIP = new idIIP(new GES_IdentyfikatorIIP(DictData["ID"])),
                startObiekt = DataFormatProvider.ToDate(DictData["startObiekt"]),
                startWersjaObiekt = DataFormatProvider.ToDate(DictData["startWersjaObiekt"])
            };

            if (DictData.ContainsKey("koniecWersjaObiekt"))
                OBJ.koniecWersjaObiekt = DataFormatProvider.ToDateOrNull(DictData["koniecWersjaObiekt"]);

            if (DictData.ContainsKey("koniecObiekt"))
                OBJ.koniecObiekt = DataFormatProvider.ToDateOrNull(DictData["koniecObiekt"]);

            OBJ.zrodlo = GES_ZrodloExtensions.ZZnaku(DictData["zrodlo"]);

            if (DictData.ContainsKey("dataPrzyjeciaDoZasobu"))
                OBJ.dataPrzyjeciaDoZasobu = DataFormatProvider.ToDateOrNull(DictData["dataPrzyjeciaDoZasobu"]);

            if (DictData.ContainsKey("numerOperatu"))
                OBJ.numerOperatu = DictData["numerOperatu"];

            OBJ.status = GES_StatusExtensions.ZZnaku(DictData["status"]);

            if (DictData.ContainsKey("eksploatacja"))
                OBJ.eksploatacja = GES_EksploatacjaExtensions.ZZnaku(DictData["eksploatacja"]);

            if (DictData.ContainsKey("wladajacy"))
                OBJ.wladajacy = DictData["wladajacy"];

            if (DictData.ContainsKey("idBranzowy"))
                OBJ.idBranzowy = DictData["idBranzowy"];

            if (DictData.ContainsKey("informacjaDodatkowa"))
                OBJ.informacjaDodatkowa = DictData["informacjaDodatkowa"];

            // Wire and device types are looked up in FeatureFromStringsBuilder's name collections.
            // The two accompanying-device types must equal the bare class name, for example
            // "GES_InneUrzadzeniaTowarzyszace". The first matching branch wins.
            if (FeatureFromStringsBuilder.PrzewodTypeNames.Contains(DictData["Type"]))
                OBJ = GES_PrzewodBuilder.FromStrings(DictData, OBJ);
            else if (FeatureFromStringsBuilder.UrzadzeniaTypeNames.Contains(DictData["Type"]))
                OBJ = GES_UrzadzeniaZwiazaneZPrzewodamiBuilder.FromStrings(DictData, OBJ);
            else if (DictData["Type"] == typeof(GES_UrzadzeniaTowarzyszaceLiniowe).Name)
                OBJ = GES_UrzadzeniaTowarzyszaceLinioweBuilder.FromStrings(DictData, OBJ);
            else if (DictData["Type"] == typeof(GES_InneUrzadzeniaTowarzyszace).Name)
                OBJ = GES_InneUrzadzeniaTowarzyszaceBuilder.FromStrings(DictData, OBJ);

            return OBJ;
        }
    }
}
