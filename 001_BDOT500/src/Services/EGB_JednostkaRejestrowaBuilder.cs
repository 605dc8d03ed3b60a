/*
 * Parses a '!'-separated list of register units into EGB_JednostkaRejestrowa objects appended to a
 * list the caller supplies. The public overload splits the units and calls the private one for
 * each unit. That overload splits the unit's properties on '@', turns them into a dictionary with
 * FeatureFromStringsBuilder.ExplodeData, and fills the JRG, JRL and JRBudynkow links through
 * LinkBuilder.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using System.Collections.Generic;
using System.Linq;

namespace BDOT500.Services
{
    internal class EGB_JednostkaRejestrowaBuilder
    {
        /// <summary>
        /// Returns false only for null or empty Data; otherwise it returns true even if no unit was
        /// added. Units are appended, so entries already in jrs stay.
        /// </summary>
        internal static bool FromString(string Data, ref List<EGB_JednostkaRejestrowa> jrs)
        {
            if (string.IsNullOrEmpty(Data)) return false;

            List<string> l = Data.Split('!').ToList();

            foreach (string el in l)
                if (!string.IsNullOrEmpty(el))
                {
                    var JRNext = new EGB_JednostkaRejestrowa();
                    if (FromString(el, ref JRNext)) jrs.Add(JRNext);
                }
            return true;
        }

        private static bool FromString(string Data, ref EGB_JednostkaRejestrowa jr)
        {
            if (string.IsNullOrEmpty(Data)) return false;

            var Props = Data.Split('@').ToList();
            Dictionary<string, string> DictData = FeatureFromStringsBuilder.ExplodeData(Props);

            if (DictData.ContainsKey("JRG"))
            {
                // Each link is assigned only when LinkBuilder reports success, so a failed parse
                // leaves the property as it was.
                ILink link = new Link("", "simple");
                if (LinkBuilder.FromString(DictData["JRG"], ref link)) jr.JRG = link as Link;
            }
            if (DictData.ContainsKey("JRL"))
            {
                ILink link = new Link("", "simple");
                if (LinkBuilder.FromString(DictData["JRL"], ref link)) jr.JRL = link as Link;
            }

            if (DictData.ContainsKey("JRBudynkow"))
            {
                ILink link = new Link("", "simple");
                if (LinkBuilder.FromString(DictData["JRBudynkow"], ref link)) jr.JRBudynkow = link as Link;
            }

            return true;
        }
    }
}
