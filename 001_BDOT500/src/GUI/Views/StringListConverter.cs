/*
 * Lets a property grid show a list of strings as a one-line summary that expands into one editable
 * row per item. StringListConverter produces the summary and, through GetProperties, creates a
 * StringInListPropertyDescriptor for each index; each descriptor reads and writes its slot
 * directly in the shared list, so edits in the grid change the list itself. Conversion from text
 * is refused, so the summary cannot be edited as text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace BDOT500.GUI.Views
{
    public class StringListConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
                return true;

            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value is List<string> lista)
                {
                    // An empty list shows a placeholder and a single item shows just that item,
                    // without a count.
                    if (lista == null || lista.Count == 0)
                        return "(brak dokumentów)";

                    if (lista.Count == 1)
                        return lista[0];

                    // More than three items show the count and the first three with an ellipsis;
                    // e.g. five items a,b,c,d,e give "5 dokumentów: a, b, c..." while two items
                    // give "2 dokumentów: a, b".
                    return $"{lista.Count} dokumentów: {string.Join(", ", lista.Take(3))}{(lista.Count > 3 ? "..." : "")}";
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            if (value is List<string> lista)
            {
                var properties = new List<PropertyDescriptor>();

                // Rows are created for the list's length at the time of the call; each is named
                // Dokument_i internally and shown one-based.
                for (int i = 0; i < lista.Count; i++)
                {
                    properties.Add(new StringInListPropertyDescriptor(lista, i, "Dokument"));
                }

                return new PropertyDescriptorCollection(properties.ToArray());
            }

            return base.GetProperties(context, value, attributes);
        }
    }

    // Uniwersalny PropertyDescriptor dla elementów list string
    internal class StringInListPropertyDescriptor : PropertyDescriptor
    {
        private List<string> _lista;
        private int _index;
        private string _itemName;

        /// <summary>
        /// itemName labels both the internal name and the shown text, defaulting to Element when
        /// callers don't pass one.
        /// </summary>
        public StringInListPropertyDescriptor(List<string> lista, int index, string itemName = "Element")
            : base($"{itemName}_{index}", null)
        {
            _lista = lista;
            _index = index;
            _itemName = itemName;
        }

        public override string DisplayName
        {
            get
            {
                return $"{_itemName} [{_index + 1}]";
            }
        }

        public override string Description
        {
            get
            {
                return $"{_itemName} {_index + 1}";
            }
        }

        public override Type ComponentType { get { return typeof(List<string>); } }
        public override bool IsReadOnly { get { return false; } }
        public override Type PropertyType { get { return typeof(string); } }

        public override bool CanResetValue(object component) { return false; }

        public override object GetValue(object component)
        {
            if (_index >= 0 && _index < _lista.Count)
                return _lista[_index];

            return null;
        }

        public override void ResetValue(object component) { }

        public override void SetValue(object component, object value)
        {
            // Non-string values and indexes past the end of a list that has since shrunk are
            // ignored, so the write does nothing instead of throwing.
            if (_index >= 0 && _index < _lista.Count && value is string stringValue)
            {
                _lista[_index] = stringValue;
            }
        }

        public override bool ShouldSerializeValue(object component) { return false; }

        public override string Category
        {
            get
            {
                return "Dokumenty";
            }
        }
    }
}
