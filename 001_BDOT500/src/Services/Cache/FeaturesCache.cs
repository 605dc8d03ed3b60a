/*
 * Holds features under string keys. A keyed add ignores a key already present, and a keyless add
 * stores the feature under a generated key "*_n" with the smallest free n. Remove ignores unknown
 * keys.
 */
using BDOT500.DataModel;
using System.Collections.Generic;


namespace BDOT500.Services.Cache
{
    public class FeaturesCache
    {
        public Dictionary<string, FeatureBase> Features = new Dictionary<string, FeatureBase>();

        public void Add(KeyValuePair<string,FeatureBase> f)
        {
            if (Features.ContainsKey(f.Key))
                return;
            Features.Add(f.Key, f.Value);
        }
        public void Add(FeatureBase f)
        {
            var key = getFirstEmptyKey();

            Features.Add(key, f);
        }

        /// <summary>
        /// Scans upward from 1 on every call, so with "*_1" and "*_3" taken it returns "*_2".
        /// </summary>
        private string getFirstEmptyKey()
        {
            var i = 1;
            while (true)
            {
                var nk = "*_" + i;
                if (!Features.ContainsKey(nk))
                    return nk;
                ++i;
            }

        }  

        public void Remove(string key)
        {
            if (!Features.ContainsKey(key))
                return;
            Features.Remove(key);
        }
    }
}
