/*
 * Loads a tab-separated table of codes and names from a UTF-8 text file and answers lookups,
 * giving an empty string for a null or unknown code; a missing file leaves the table empty.
 */
namespace BDOT500.Repo
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    public class GISDBLabels : Dictionary<string, string>
    {
        public GISDBLabels(string path)
        {
            if (!File.Exists(path))
                return;

            // The first two tab-separated fields of each line become the key and the name; a line
            // with no tab makes s[1] throw, and a repeated code makes Add throw.
            File.ReadAllLines(path, Encoding.UTF8).ToList()
            .ForEach(n => {
                var s = n.Split("\t".ToCharArray());
                Add(s[0], s[1]);
            });
        }

        public string NameOf(string code)
        {
            if (code == null)
                return "";

            if (!ContainsKey(code))
                return "";

            return this[code];
        }
    }
}
