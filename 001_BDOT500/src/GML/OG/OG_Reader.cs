using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace BDOT500.GML.OG
{
    /// <summary>
    /// Reads geodetic control points (OG) from a WFS/GML feature collection: one record per
    /// feature, FEATURE_TYPE holding the feature element's name and every simple child element
    /// its text under its own name (NR_PUNKTU, X, Y, ...).
    /// </summary>
    public class OG_Reader
    {
        private readonly string _path;

        public OG_Reader(string path)
        {
            _path = path;
        }

        public List<Dictionary<string, string>> Read()
        {
            XDocument doc = XDocument.Load(_path);
            var records = new List<Dictionary<string, string>>();
            // The features are the children of wfs:member / gml:featureMember(s).
            var features = doc.Descendants()
                .Where(e => e.Name.LocalName == "member" || e.Name.LocalName.StartsWith("featureMember"))
                .SelectMany(m => m.Elements());
            foreach (XElement feature in features)
            {
                var record = new Dictionary<string, string> { { "FEATURE_TYPE", feature.Name.LocalName } };
                foreach (XElement value in feature.Elements().Where(e => !e.HasElements))
                    record[value.Name.LocalName] = value.Value.Trim();
                records.Add(record);
            }
            return records;
        }
    }
}
