/*
 * Describes one position in a land-use list as a read-only grid row, named by its zero-based index
 * and labelled one-based, e.g. index 0 gives name "Klasouzytek_0" and label "Klasoużytek [1]".
 */
using BDOT500.DataModel.EGIB;
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace BDOT500.GUI.Views
{
    internal class KlasouzytekPropertyDescriptor : PropertyDescriptor
    {
        private BindingList<EGB_Klasouzytek> _lista;
        private int _index;

        public KlasouzytekPropertyDescriptor(BindingList<EGB_Klasouzytek> lista, int index)
            : base($"Klasouzytek_{index}", null)
        {
            _lista = lista;
            _index = index;
        }

        public override string DisplayName => $"Klasoużytek [{_index + 1}]";
        public override string Description => $"Klasoużytek {_index + 1}";
        public override Type ComponentType => typeof(BindingList<EGB_Klasouzytek>);
        public override bool IsReadOnly => true;
        public override Type PropertyType => typeof(EGB_Klasouzytek);
        public override bool CanResetValue(object component) => false;
        public override object GetValue(object component)
        {
            // Looks the entry up by index on each read, so it returns whatever now sits at that
            // position, or null once the index is outside the list.
            return _index < _lista.Count && _index >= 0 ? _lista[_index] : null;
        }

        public override void ResetValue(object component) { }
        public override void SetValue(object component, object value) { }
        public override bool ShouldSerializeValue(object component) => false;

        public override string Category => "Klasoużytki";

        /// <summary>
        /// Returns a new KlasouzytekConverter on each access, which lets the grid expand the entry
        /// into its code rows.
        /// </summary>
        public override TypeConverter Converter => new KlasouzytekConverter();
    }
}
