/*
 * Presents a dictionary of features to a PropertyGrid as a flat list of pseudo-properties, one per
 * feature. The adapter wraps each dictionary entry once in a FeatureBaseWrapper at construction.
 * Each time the grid asks for properties, it creates one FeaturePropertyDescriptor per wrapper,
 * each holding the shared list and its index. A descriptor takes its label, help text and category
 * from its wrapper, falls back to positional text when that lookup throws, and returns the wrapped
 * object as its value so the grid can expand it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using BDOT500.DataModel;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Adapts dictionary of features to PropertyGrid-compatible collection
    /// </summary>
    internal class FeatureListAdapter : ICustomTypeDescriptor
    {
        private Dictionary<string, FeatureBase> _features;
        private List<FeatureBaseWrapper> _wrappers;

        public FeatureListAdapter(Dictionary<string, FeatureBase> features)
        {
            _features = features;
            // Wrappers are built once, in the dictionary's enumeration order. Entries added to the
            // dictionary later do not appear.
            _wrappers = features.Select(f => new FeatureBaseWrapper(f)).ToList();
        }

        public PropertyDescriptorCollection GetProperties()
        {
            var properties = new List<PropertyDescriptor>();

            for (int i = 0; i < _wrappers.Count; i++)
            {
                // Descriptors are recreated on every call but share one wrapper list, so index i
                // always refers to the same wrapper.
                properties.Add(new FeaturePropertyDescriptor(_wrappers, i));
            }

            return new PropertyDescriptorCollection(properties.ToArray());
        }

        public AttributeCollection GetAttributes() => AttributeCollection.Empty;
        public string GetClassName() => null;
        public string GetComponentName() => null;
        public TypeConverter GetConverter() => null;
        public EventDescriptor GetDefaultEvent() => null;
        public PropertyDescriptor GetDefaultProperty() => null;
        public object GetEditor(Type editorType) => null;
        public EventDescriptorCollection GetEvents() => EventDescriptorCollection.Empty;
        public EventDescriptorCollection GetEvents(Attribute[] attributes) => EventDescriptorCollection.Empty;
        /// <summary>
        /// Attribute filters are ignored, so every feature is always listed.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes) => GetProperties();
        /// <summary>
        /// The descriptors ignore the component they receive and read straight from the wrapper
        /// list.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd) => this;
    }

    /// <summary>
    /// PropertyDescriptor for individual feature in collection
    /// </summary>
    public class FeaturePropertyDescriptor : PropertyDescriptor
    {
        private List<FeatureBaseWrapper> _wrappers;
        private int _index;

        public FeaturePropertyDescriptor(List<FeatureBaseWrapper> wrappers, int index)
            : base($"Element [{index}]", null)
        {
            _wrappers = wrappers;
            _index = index;
        }

        public override string DisplayName
        {
            get
            {
                try
                {
                    // Tries the specific wrapper's own display name first, then its ToString, then
                    // the object type when ToString returns null. Any exception gives "Element
                    // [i]".
                    var feature = _wrappers[_index].SpecificWrapper;
                    if (feature is FeatureWrapperBase wrapperBase)
                    {
                        return wrapperBase.GetDisplayName();
                    }
                    if (feature != null)
                    {
                        return feature.ToString() ?? _wrappers[_index].TypObiektu;
                    }
                }
                catch { }
                return $"Element [{_index}]";
            }
        }

        public override string Description
        {
            get
            {
                try
                {
                    if (_wrappers[_index].SpecificWrapper is FeatureWrapperBase wrapperBase)
                    {
                        return wrapperBase.GetDescription();
                    }
                }
                catch { }
                // The fallback numbers from 1, while the property names count from 0. For example,
                // index 0 gives "Obiekt nr 1 na liście".
                return $"Obiekt nr {_index + 1} na liście";
            }
        }

        public override string Category
        {
            get
            {
                try
                {
                    string cat = _wrappers[_index].Category;
                    // Counts the features sharing this category on every read, so a category X
                    // with three features shows as "X(3)". Each read scans the whole list.
                    int count = _wrappers.Count(w => w.Category == cat);
                    return $"{cat}({count})";
                }
                catch { }
                return "Nieznany";
            }
        }

        public override bool IsReadOnly => false;
        public override Type ComponentType => typeof(FeatureListAdapter);
        /// <summary>
        /// The type of the current wrapped object, or object when it is null.
        /// </summary>
        public override Type PropertyType => _wrappers[_index].WrappedObject?.GetType() ?? typeof(object);
        public override bool CanResetValue(object component) => false;
        /// <summary>
        /// The grid displays and expands the wrapped object itself, and editing happens through
        /// that object's own properties.
        /// </summary>
        public override object GetValue(object component) => _wrappers[_index].WrappedObject;
        public override void ResetValue(object component) { }
        public override void SetValue(object component, object value) { }
        public override bool ShouldSerializeValue(object component) => false;
    }
}
