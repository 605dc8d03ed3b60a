/*
 * Common base for per-type grid wrappers. It keeps the key–feature pair, lets the feature be
 * swapped under the same key, and publishes edits through FeatureEditService under that key.
 * Subclasses supply the display name, description and category, and ToString shows the display
 * name.
 */
using BDOT500.DataModel;
using System.Collections.Generic;
using System.ComponentModel;

namespace BDOT500.GUI
{
    public abstract class FeatureWrapperBase
    {
        protected System.Collections.Generic.KeyValuePair<string, BDOT500.DataModel.FeatureBase> _feature;

        protected FeatureWrapperBase(System.Collections.Generic.KeyValuePair<string, BDOT500.DataModel.FeatureBase> feature)
        {
            _feature = feature;
        }

        [Browsable(false)]
        public string Key => _feature.Key;

        [Browsable(false)]
        public System.Collections.Generic.KeyValuePair<string, BDOT500.DataModel.FeatureBase> Pair => _feature;

        [Browsable(false)]
        public FeatureBase Feature {
            get => _feature.Value;
            // KeyValuePair is immutable, so replacing the feature rebuilds the pair and keeps the
            // old key.
            set {
                _feature = new KeyValuePair<string, FeatureBase>(_feature.Key, value);
            }
        }
        public abstract string GetDisplayName();
        public abstract string GetDescription();
        public abstract string Category { get; }

        /// <summary>
        /// Publishes f paired with the current key. The stored feature is not used here, so callers
        /// decide which object goes out.
        /// </summary>
        protected virtual void Update(FeatureBase f)
        {
            FeatureEditService.RaiseFeatureUpdated(
                new Views.FeatureEventArgs(
                    new KeyValuePair<string, FeatureBase>(_feature.Key, f)
                )
            );
        }

        public override string ToString()
        {
            return GetDisplayName();
        }
    }
}
