/*
 * Type converters and property descriptors that let a property grid show land-use entries
 * read-only. KlasouzytekListConverter summarises the whole list in one line and expands it into
 * one KlasouzytekPropertyDescriptor per position. Each of those descriptors reports
 * KlasouzytekConverter as its converter, which renders one entry as a compact code string and
 * expands it into the simple and area descriptors defined here. Conversion from other types is
 * refused and every descriptor ignores SetValue, so the grid offers no editing through them.
 */
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace BDOT500.GUI.Views
{
    public class KlasouzytekConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The code string is the OFU sign, then the OZU sign and OZK number when present, with
            // no separators, followed by " | Pow: " and the area when one exists. An entry with
            // OZK 3 and no OZU gets its OFU sign directly followed by "3".
            if (destinationType == typeof(string) && value is EGB_Klasouzytek ku)
            {
                if (ku == null)
                    return "(pusty klasoużytek)";

                string ofu = EGB_OFUConverter.GetZnak(ku.OFU);
                string ozu = ku.OZU.HasValue ? EGB_OZUConverter.GetZnak(ku.OZU.Value) : "";
                string ozk = ku.OZK.HasValue ? ku.OZK.Value.ToString() : "";
                string pow = ku.powierzchnia != null ? $" | Pow: {ku.powierzchnia}" : "";

                string wynik = $"{ofu}";
                if (!string.IsNullOrEmpty(ozu)) wynik += $"{ozu}";
                if (!string.IsNullOrEmpty(ozk)) wynik += $"{ozk}";
                return wynik + pow;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Returning false for every source type keeps the grid from offering text entry for an
            // entry.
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
            // Only present values get a row, so a missing OZU, OZK or area drops that row rather
            // than showing it empty. The lambdas capture the entry, so each row reads the current
            // value whenever the grid asks.
            if (value is EGB_Klasouzytek ku)
            {
                var props = new List<PropertyDescriptor>();
                props.Add(new KlasouzytekSimplePropertyDescriptor("OFU", "Oznaczenie funkcji użytkowej", () => EGB_OFUConverter.Get(ku.OFU)));
                if (ku.OZU.HasValue)
                    props.Add(new KlasouzytekSimplePropertyDescriptor("OZU", "Oznaczenie zasadniczego użytku", () => EGB_OZUConverter.Get(ku.OZU.Value)));
                if (ku.OZK.HasValue)
                    props.Add(new KlasouzytekSimplePropertyDescriptor("OZK", "Oznaczenie klasy bonitacyjnej", () => ku.OZK.Value.ToString()));
                if (ku.powierzchnia != null)
                    props.Add(new KlasouzytekAreaPropertyDescriptor("Powierzchnia", "Powierzchnia klasoużytku", () => ku.powierzchnia));
                return new PropertyDescriptorCollection(props.ToArray());
            }

            return base.GetProperties(context, value, attributes);
        }
    }

    /// <summary>
    /// Read-only string row whose value comes from a delegate. The passed component is ignored on
    /// reads, and the name doubles as the display label.
    /// </summary>
    internal class KlasouzytekSimplePropertyDescriptor : PropertyDescriptor
    {
        private readonly Func<string> _getValue;
        private readonly string _description;

        /// <summary>
        /// Passes no attributes to the base, so the row's category, description and label come only
        /// from the overrides below.
        /// </summary>
        public KlasouzytekSimplePropertyDescriptor(string name, string description, Func<string> getValue)
            : base(name, null)
        {
            _getValue = getValue;
            _description = description;
        }

        public override Type ComponentType => typeof(EGB_Klasouzytek);
        public override bool IsReadOnly => true;
        public override Type PropertyType => typeof(string);
        public override string Category => "Klasoużytek";
        public override string Description => _description;
        public override string DisplayName => Name;

        public override bool CanResetValue(object component) => false;
        public override object GetValue(object component) => _getValue();
        public override void ResetValue(object component) { }
        public override void SetValue(object component, object value) { }
        public override bool ShouldSerializeValue(object component) => false;
    }

    /// <summary>
    /// Works like the string descriptor but is typed as Area and shown through AreaConverter, with
    /// a new converter instance created on each access.
    /// </summary>
    internal class KlasouzytekAreaPropertyDescriptor : PropertyDescriptor
    {
        private readonly Func<Area> _getValue;
        private readonly string _description;

        public KlasouzytekAreaPropertyDescriptor(string name, string description, Func<Area> getValue)
            : base(name, null)
        {
            _getValue = getValue;
            _description = description;
        }

        public override Type ComponentType => typeof(EGB_Klasouzytek);
        public override bool IsReadOnly => true;
        public override Type PropertyType => typeof(Area);
        public override string Category => "Klasoużytek";
        public override string Description => _description;
        public override string DisplayName => Name;
        public override TypeConverter Converter => new AreaConverter();

        public override bool CanResetValue(object component) => false;
        public override object GetValue(object component) => _getValue();
        public override void ResetValue(object component) { }
        public override void SetValue(object component, object value) { }
        public override bool ShouldSerializeValue(object component) => false;
    }

    public class KlasouzytekListConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The summary depends on the count: zero gives "(brak klasoużytków)", one gives the
            // compact code of that entry, and three gives "ilość klasoużytków: 3". Only a
            // BindingList matches, which is the type the parcel wrapper hands out.
            if (destinationType == typeof(string) && value is BindingList<EGB_Klasouzytek> list)
            {
                if (list == null || list.Count == 0)
                    return "(brak klasoużytków)";
                if (list.Count == 1)
                    return GetKlasouzytekDisplay(list[0]);
                return $"ilość klasoużytków: {list.Count}";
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
            // Descriptors are created for the count at this moment. Each keeps the list and its
            // index, so if the list later shrinks, the descriptor's own index check returns null.
            if (value is BindingList<EGB_Klasouzytek> list)
            {
                var props = new List<PropertyDescriptor>();
                for (int i = 0; i < list.Count; i++)
                {
                    props.Add(new KlasouzytekPropertyDescriptor(list, i));
                }
                return new PropertyDescriptorCollection(props.ToArray());
            }
            return base.GetProperties(context, value, attributes);
        }
        /// <summary>
        /// Matches KlasouzytekConverter's string except that the area follows a single space
        /// instead of " | Pow: ", and a null entry gives an empty string.
        /// </summary>
        private static string GetKlasouzytekDisplay(EGB_Klasouzytek ku)
        {
            if (ku == null) return "";

            string ofu = EGB_OFUConverter.GetZnak(ku.OFU);
            string ozu = ku.OZU.HasValue ? EGB_OZUConverter.GetZnak(ku.OZU.Value) : "";
            string ozk = ku.OZK.HasValue ? ku.OZK.Value.ToString() : "";
            string pow = ku.powierzchnia != null ? $" {ku.powierzchnia}" : "";

            string wynik = $"{ofu}";
            if (!string.IsNullOrEmpty(ozu)) wynik += $"{ozu}";
            if (!string.IsNullOrEmpty(ozk)) wynik += $"{ozk}";
            return wynik + pow;
        }

    }
}
