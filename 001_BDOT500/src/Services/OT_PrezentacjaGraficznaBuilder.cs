/*
 * Builds a BDOT500 topographic graphic presentation: the shared fields come from
 * PrezentacjaGraficznaBuilder, then one OT_Etykieta is added for each key starting with
 * "Etykieta".
 */
using BDOT500.DataModel;
using System.Collections.Generic;
using System.Linq;

namespace BDOT500.Services
{
    public static class OT_PrezentacjaGraficznaBuilder
    {
        internal static PrezentacjaGraficzna FromStrings(Dictionary<string, string> DictData)
        {
            PrezentacjaGraficzna result = new OT_PrezentacjaGraficzna();
            PrezentacjaGraficznaBuilder.FromStrings(DictData, ref result);

            // Because this is a prefix match, both "Etykieta" and "Etykieta7" count; other keys
            // are ignored here.
            DictData.ToList().ForEach(e_txt =>
            {
                if (e_txt.Key.StartsWith("Etykieta"))
                {
                    OT_Etykieta etykieta = new OT_Etykieta();
                    EtykietaBuilder.FromString(e_txt.Value, etykieta);
                    result.Add(etykieta);
                }
            });
            return result;
        }
    }
}
