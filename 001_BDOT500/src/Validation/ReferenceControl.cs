/*
 * Lists the IDs of features that can hold a reference but have none: each IReferencable feature
 * with a null or empty Referenced value adds its ID_Reader ID, and a null list yields an empty
 * result.
 */
using System.Collections.Generic;

namespace BDOT500.Validation
{
    public class ReferenceControl
    {
        public static List<string> Control(List<BDOT500.DataModel.FeatureBase> data)
        {
            List<string> IDlist = new List<string>();

            if (data == null)
            {
                return IDlist;
            }

            foreach (BDOT500.DataModel.FeatureBase d in data)
            {
                if (d is DataModel.IReferencable)
                {
                    if (string.IsNullOrEmpty(((DataModel.IReferencable)d).Referenced))
                    {
                        IDlist.Add(Services.ID_Reader.Get(d));
                    }
                }
            }

            return IDlist;
        }
    }
}
