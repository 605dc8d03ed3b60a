using BDOT500.Repo;
using System;
using System.Collections.Generic;
using ZWLibrary;

namespace RenneVio
{
    class AliasFinder
    {
        /// <summary>
        /// Finds names of symbols accoriding to tjeir descriptions.
        /// </summary>
        /// <param name="alias">Fragment of the name marking object.</param>
        /// <returns>Collection of symbols names.</returns>
        public static List<string> Find(string alias)
        {
            // Labels.txt in the symbols folder maps symbol names to their descriptions.
            string filePath = PlugInApplication.Appdata.SymbolsPath;

            var labels = new GISDBLabels(filePath + "Labels.txt");
            var names = new List<string>();
            foreach (var kp in labels)
            {
                // The match is a case-insensitive substring search, so an empty alias matches
                // every label.
                if (kp.Value.IndexOf(alias, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    names.Add(kp.Key);
                }
            }
            return names;
        }
    }
}
