/*
 * Three IFeatureFilter implementations, each returning a new list built from the input so the
 * caller's list is left unchanged: one keeps every feature, one keeps only PrezentacjaGraficzna
 * instances, and one keeps everything else.
 */
using System.Collections.Generic;
using System.Linq;
using BDOT500.DataModel;
using RenneVio.services;


namespace RenneVio.services
{
    class AcceptEachFeature : IFeatureFilter
    {
        public List<FeatureBase> Filter(List<FeatureBase> features)
        {
            List<FeatureBase> result = new List<FeatureBase>();
            features.ForEach(f => result.Add(f));
            return result;
        }
    }


    class PrezentacjeGraficzneFilter : IFeatureFilter
    {
        public List<FeatureBase> Filter(List<FeatureBase> features)
        {
            // The is-test is false for a null element, so nulls are dropped here but kept by the
            // negated filter below.
            return features.Where(f => f is PrezentacjaGraficzna).ToList();
        }
    }

    class NoPrezentacjeGraficzneFilter : IFeatureFilter
    {
        public List<FeatureBase> Filter(List<FeatureBase> features)
        {
            return features.Where(f => !(f is PrezentacjaGraficzna)).ToList();
        }
    }

   

}
