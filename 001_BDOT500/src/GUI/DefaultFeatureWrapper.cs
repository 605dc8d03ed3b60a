/*
 * Gives a property grid something to show for a feature that has no dedicated wrapper: only the
 * feature's runtime type name, and ToString marks it as unsupported.
 */
using BDOT500.DataModel;
using System.ComponentModel;

namespace BDOT500.GUI
{
    public class DefaultFeatureWrapper
    {
        protected FeatureBase _feature;

        public DefaultFeatureWrapper(FeatureBase feature)
        {
            _feature = feature;
        }

        [DisplayName("Typ obiektu")]
        public string TypeName => _feature.GetType().Name;

        public override string ToString()
        {
            return "Nieobsługiwany typ: " + TypeName;
        }
    }
}
