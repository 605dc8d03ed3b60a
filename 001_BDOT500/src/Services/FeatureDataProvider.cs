/*
 * Defines an abstract provider whose subclasses implement Get to supply a FeatureBase.
 */
using BDOT500.DataModel;

namespace BDOT500.Services
{
    public abstract class FeatureDataProvider
    {
        public abstract FeatureBase Get();
    }
}
