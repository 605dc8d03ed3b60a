/*
 * Parses a '!'-separated list of subject entries into EGB_Podmiot objects added to the caller's
 * list. Each entry is split on '@' into property strings and turned into a dictionary by
 * FeatureFromStringsBuilder.ExplodeData. That dictionary is then checked for five optional link
 * keys: osobaFizyczna, instytucja, malzenstwo, podmiotGrupowy and wspolnotaGruntowa.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using System.Collections.Generic;
using System.Linq;

namespace BDOT500.Services
{
    internal class EGB_PodmiotBuilder
    {
        /// <summary>
        /// Returns false only when Data is null or empty; with any content it returns true even if
        /// no entry parsed. Entries are appended to podmioty, which must be non-null for Add to
        /// work.
        /// </summary>
        internal static bool FromString(string Data, ref List<EGB_Podmiot> podmioty)
        {
            if (string.IsNullOrEmpty(Data)) return false;

            List<string> l = Data.Split('!').ToList();

            // Empty pieces, such as those from "a!!b" or a trailing '!', are skipped before
            // parsing.
            foreach (string el in l)
                if (!string.IsNullOrEmpty(el))
                {
                    var p = new EGB_Podmiot();
                    if (FromString(el, ref p)) podmioty.Add(p);
                }
            return true;
        }

        /// <summary>
        /// Every key is optional, so an entry with none of them still yields an EGB_Podmiot without
        /// links, and the method returns true.
        /// </summary>
        private static bool FromString(string Data, ref EGB_Podmiot p)
        {
            if (string.IsNullOrEmpty(Data)) return false;

            var Props = Data.Split('@').ToList();
            Dictionary<string, string> DictData = FeatureFromStringsBuilder.ExplodeData(Props);

            if (DictData.ContainsKey("osobaFizyczna"))
            {
                ILink link = new Link("", "simple");
                if (LinkBuilder.FromString(DictData["osobaFizyczna"], ref link)) p.osobaFizyczna = link as Link;
            }
            if (DictData.ContainsKey("instytucja"))
            {
                ILink link = new Link("", "simple");
                if (LinkBuilder.FromString(DictData["instytucja"], ref link)) p.instytucja = link as Link;
            }

            if (DictData.ContainsKey("malzenstwo"))
            {
                ILink link = new Link("", "simple");
                if (LinkBuilder.FromString(DictData["malzenstwo"], ref link)) p.malzenstwo = link as Link;
            }

            if (DictData.ContainsKey("podmiotGrupowy"))
            {
                ILink link = new Link("", "simple");
                if (LinkBuilder.FromString(DictData["podmiotGrupowy"], ref link)) p.podmiotGrupowy = link as Link;
            }

            if (DictData.ContainsKey("wspolnotaGruntowa"))
            {
                ILink link = new Link("", "simple");
                if (LinkBuilder.FromString(DictData["wspolnotaGruntowa"], ref link)) p.wspolnotaGruntowa = link as Link;
            }

            return true;
        }
    }
}
