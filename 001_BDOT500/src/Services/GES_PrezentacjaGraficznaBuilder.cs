/*
 * Builds a GESUT graphic presentation: the shared fields come from PrezentacjaGraficznaBuilder,
 * then every entry whose key starts with "Etykieta" is parsed into a GES_Etykieta and added.
 */
using BDOT500.DataModel;
using System.Collections.Generic;
using System.Linq;

namespace BDOT500.Services
{
    public static class GES_PrezentacjaGraficznaBuilder
    {
        internal static PrezentacjaGraficzna FromStrings(Dictionary<string, string> DictData)
        {
            PrezentacjaGraficzna result = new GES_PrezentacjaGraficzna();
            PrezentacjaGraficznaBuilder.FromStrings(DictData, ref result);

            // Each matching entry adds one label, so "Etykieta1" and "Etykieta2" give two.
            DictData.ToList().ForEach(e_txt =>
            {
                if (e_txt.Key.StartsWith("Etykieta"))
                {
                    GES_Etykieta etykieta = new GES_Etykieta();
                    EtykietaBuilder.FromString(e_txt.Value, etykieta);
                    result.Add(etykieta);
                }
            });
            return result;
        }
    }
}
