/*
 * Parses a '!'-separated list of land-use classification entries, each a '|'-separated property
 * set, into EGB_Klasouzytek objects appended to a given list. For each entry, the dictionary from
 * FeatureFromStringsBuilder.ExplodeData supplies OFU, OZU, OZK and the area.
 */
using BDOT500.DataModel.EGIB;
using System.Collections.Generic;
using System.Linq;

namespace BDOT500.Services
{
    internal class EGB_KlasouzytekBuilder
    {
        internal static bool FromString(string Data, ref List<EGB_Klasouzytek> kls)
        {
            if (string.IsNullOrEmpty(Data)) return false;

            List<string> l = Data.Split('!').ToList();
            if (l.Count == 0) return false;

            // Empty entries make the per-entry overload return false, so they are skipped.
            foreach (string el in l)
            {
                var k = new EGB_Klasouzytek();
                if (FromString(el, ref k)) kls.Add(k);
            }
            return true;
        }

        private static bool FromString(string Data, ref EGB_Klasouzytek kl)
        {
            if (string.IsNullOrEmpty(Data)) return false;

            var Props = Data.Split('|').ToList();
            if (Props.Count == 0) return false;

            Dictionary<string, string> DictData = FeatureFromStringsBuilder.ExplodeData(Props);

            // OFU and powierzchnia are required, and a missing key throws KeyNotFoundException;
            // OZU and OZK are optional.
            kl.OFU = EGB_OFUExtensions.ZZnaku(DictData["OFU"]);

            if (DictData.ContainsKey("OZU")) kl.OZU = EGB_OZUExtensions.ZZnaku(DictData["OZU"]);

            // OZK is matched to the enum case-insensitively; a value that does not parse leaves
            // kl.OZK unchanged.
            if (DictData.ContainsKey("OZK") && System.Enum.TryParse(DictData["OZK"], true, out EGB_OZK ozk))
                kl.OZK = ozk;

            kl.powierzchnia = AreaBuilder.FromString(DictData["powierzchnia"]);

            return true;
        }
    }
}
