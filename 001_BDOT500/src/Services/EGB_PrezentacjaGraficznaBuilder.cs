/*
 * Builds an EGIB graphic presentation. PrezentacjaGraficznaBuilder fills the shared fields first;
 * then each dictionary entry whose key starts with "Etykieta" is parsed by EtykietaBuilder into an
 * EGB_Etykieta and added to the result.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using System.Collections.Generic;
using System.Linq;

namespace BDOT500.Services
{
    public static class EGB_PrezentacjaGraficznaBuilder
    {
        internal static PrezentacjaGraficzna FromStrings(Dictionary<string, string> DictData)
        {
            PrezentacjaGraficzna result = new EGB_PrezentacjaGraficzna();
            PrezentacjaGraficznaBuilder.FromStrings(DictData, ref result);

            // Keys such as "Etykieta1" and "Etykieta2" each add one label, in the dictionary's
            // enumeration order.
            DictData.ToList().ForEach(e_txt =>
            {
                if (e_txt.Key.StartsWith("Etykieta"))
                {
                    Etykieta etykieta = new EGB_Etykieta();
                    EtykietaBuilder.FromString(e_txt.Value, etykieta);
                    if (etykieta != null) result.Add(etykieta);
                }
            });
            return result;
        }
    }
}
