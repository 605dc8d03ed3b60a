/*
 * Detects identifiers shared by more than one feature. GetIDs reads one ID per feature through
 * ID_Reader, and Run reports each repeated value once.
 */
using BDOT500.DataModel;
using BDOT500.Services;
using System.Collections.Generic;

namespace BDOT500.Validation
{
    public class CheckUniqueIDs
    {
        public static List<string> GetIDs(List<FeatureBase> data)
        { 
        List<string> ids = new List<string>();

            // A null list yields an empty ID list rather than an error.
            if(data == null)
            {
                return ids;
            }

            foreach (FeatureBase b in data)
            {
                ids.Add(ID_Reader.Get(b));
            }

            return ids;
        }

        public static HashSet<string> Run(List<string> ids)
        {
            

            var seen = new HashSet<string>();
            var duplicates = new HashSet<string>();

            foreach (var id in ids)
            {
                if (!seen.Add(id))
                    duplicates.Add(id);
            }

            // Null means no duplicates, never an empty set; for example, a, b, a, a gives {a}.
            if (duplicates.Count > 0)
                return duplicates;
            else
                return null;

        }
    }
}
