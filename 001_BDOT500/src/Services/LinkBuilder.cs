/*
 * Reads links from text: '!' separates links and '|' separates each link's fields, which
 * FeatureFromStringsBuilder.ExplodeData turns into a dictionary whose Link_href, Link_owns and
 * Link_type entries set the link. Absent keys keep the values the link already has.
 */
using BDOT500.DataModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BDOT500.Services
{
    public static class LinkBuilder
    {
        internal static bool FromString(string Data, ref ILink link)
        {
            if (string.IsNullOrEmpty(Data))
                return false;

            List<string> sData = Data.Split(new char[] { '|' }).ToList();
            FromString(sData, ref link);
            return true;
        }

        internal static void FromString(List<string> Data, ref ILink link)
        {
            Dictionary<string, string> dictData = FeatureFromStringsBuilder.ExplodeData(Data);
            FromString(dictData, ref link);
        }

        internal static void FromString(Dictionary<string, string> Data, ref ILink link)
        {
            if (Data.ContainsKey("Link_href"))
                link.href = Data["Link_href"];
            bool b = true;

            // owns changes only when the value parses as a boolean; otherwise it keeps its prior
            // value.
            if ((Data.ContainsKey("Link_owns")) && (bool.TryParse(Data["Link_owns"], out b)))
                link.owns = b;

            if (Data.ContainsKey("Link_type"))
                link.type = Data["Link_type"];
        }

        /// <summary>
        /// Empty segments, as between "!!", make the single-link overload return false and are
        /// skipped; this method always returns true.
        /// </summary>
        internal static bool FromString(string Data, ref List<Link> links)
        {
            List<string> data = Data.Split(new char[] { '!' }).ToList();
            foreach (string d in data)
            {
                ILink link = new Link("", "simple", false);
                if (FromString(d, ref link))
                    links.Add(link as Link);
            }
            return true;
        }
    }
}
