/*
 * Indexes features by the ID that ID_Reader.Get reads from each one, and returns the feature whose
 * ID best matches a reference with '#' trimmed from both ends. Get first collects every ID that
 * contains the reference. A single hit is returned directly; otherwise TextMatcher picks the
 * containing ID with the highest similarity, which is the shortest one.
 */
using BDOT500.DataModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BDOT500.Services.FeaturesProviders
{
    public class ReferencedFinderById : FeatureDataProvider
    {
        Dictionary<string, FeatureBase> _features = new Dictionary<string, FeatureBase>();
        string _selKey = "";

        /// <summary>
        /// Features whose ID cannot be read are skipped, and the first feature seen with a given ID
        /// is kept.
        /// </summary>
        public ReferencedFinderById(List<FeatureBase> features)
        {
            foreach (var ft in features)
            {
                try
                {
                    var key = ID_Reader.Get(ft);
                    if (!_features.ContainsKey(key))
                        _features.Add(key, ft);
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// This constructor adds every feature directly, so an exception from the ID reader, or
        /// Dictionary.Add on a repeated ID, escapes from it. A null reference stays null.
        /// </summary>
        public ReferencedFinderById(List<FeatureBase> features, string v)
        {
            foreach(var ft in features)
            {
                _features.Add(ID_Reader.Get(ft), ft);
            }
            _selKey = v?.Trim('#');
        }

        public string Referenced
        {
            get => _selKey;
            set => _selKey = value.Trim('#');
        }

        public override FeatureBase Get()
        {
            if (Referenced == null)
                return null;
            // Substring match: reference "12" matches "A12" and "B123" but not "A21". An empty
            // reference matches every ID.
            var matchedHandles = _features.Where(kvp => kvp.Key.Contains(Referenced))
                .ToDictionary(kvp=>kvp.Key, kvp=>kvp.Value);
            if (matchedHandles.Count == 1)
                return matchedHandles.First().Value;
            else
            {
                // With no matches the matcher gets an empty list and returns null; with several,
                // the one with the highest similarity is returned.
                TextMatcher textMatcher = new TextMatcher(matchedHandles.Keys.ToList());
                var bstmatch = textMatcher.SelectBestMatch(Referenced);
                if (string.IsNullOrEmpty(bstmatch))
                    return null;
                if (!_features.ContainsKey(bstmatch))
                    return null;
                return _features[bstmatch];
            }
        }
        public List<string> IDS => _features.Keys.ToList();
    }

    public class TextMatcher
    {
        private readonly List<string> _features;

        public TextMatcher(List<string> features)
        {
            _features = features;
        }

        // Funkcja do obliczania procentu pokrycia
        public static double CalculateSimilarity(string candidate, string searchString)
        {
            // Gives the share of the candidate covered by the search text, as a percentage. "12"
            // in "A12" gives 2/3 × 100 ≈ 66.7 and in "B123" gives 2/4 × 100 = 50, so "A12" ranks
            // first. Empty input or no containment gives 0.
            if (string.IsNullOrEmpty(candidate) || string.IsNullOrEmpty(searchString))
                return 0;

            // Sprawdź czy candidate zawiera searchString
            if (!candidate.Contains(searchString))
                return 0;

            // Proste obliczenie podobieństwa na podstawie długości
            return (searchString.Length / (double)candidate.Length) * 100;
        }

        // Metoda do selekcji najpodobniejszego ciągu
        public string SelectBestMatch(string searchString)
        {
            // Wybierz ciąg o najwyższym współczynniku pokrycia
            return _features.Where(item => item.Contains(searchString)).OrderByDescending(item => CalculateSimilarity(item, searchString))
                .FirstOrDefault(); // Zwraca pierwszy najpodobniejszy element 
        }

    }
}
