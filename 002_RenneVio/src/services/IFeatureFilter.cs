/*
 * Contract that takes a list of FeatureBase items and returns a filtered list.
 */
using System.Collections.Generic;
using BDOT500.DataModel;

namespace RenneVio.services
{
    public interface IFeatureFilter
    {
        List<FeatureBase> Filter(List<FeatureBase> features);
    }
}
