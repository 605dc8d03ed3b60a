/*
 * Wraps a feature, optionally with a string handle, as event data; both constructors fill one
 * key/value pair that the read-only Handle and Feature properties read back.
 */
using BDOT500.DataModel;
using System;
using System.Collections.Generic;

namespace BDOT500.GUI.Views
{
    using BDOT500.DataModel;
    using System;
    using System.Collections.Generic;

    public class FeatureEventArgs : EventArgs
    {
        protected KeyValuePair<string, FeatureBase> _feature;
        public FeatureEventArgs(KeyValuePair<string, FeatureBase> feature)
        {
            _feature = feature;
        }

        /// <summary>
        /// Used when no handle is known, so the pair's key is an empty string.
        /// </summary>
        public FeatureEventArgs(FeatureBase feature)
        {
            _feature = new KeyValuePair<string, FeatureBase>("", feature);
        }

        public string Handle { get { return _feature.Key; } }
        public BDOT500.DataModel.FeatureBase Feature { get { return _feature.Value; } }

    }
}
