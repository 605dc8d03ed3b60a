/*
 * Registers EGB_IdentyfikatorIIPConverter as the type converter for the cadastral IIP identifier
 * wrapper. Its only change is the one-line text the converter shows; all other behaviour comes
 * from the base wrapper and base converter.
 */
using System;
using System.ComponentModel;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Wrapper dla identyfikatora iip z konwerterem rozwijalnym
    /// </summary>
    [TypeConverter(typeof(EGB_IdentyfikatorIIPConverter))]
    public class EGB_IdentyfikatorIIPWrapper : IdentyfikatorIIPWrapper
    {
        /// <summary>
        /// Passes null as the base constructor's second argument.
        /// </summary>
        public EGB_IdentyfikatorIIPWrapper(DataModel.EGIB.EGB_IdentyfikatorIIP identyfikator)
            : base(identyfikator, null)
        {
        }
    }

    /// <summary>
    /// Konwerter identyfikatora IIP - rozwijalny ObjectConverter
    /// </summary>
    public class EGB_IdentyfikatorIIPConverter : IdentyfikatorIIPConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture,
            object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value is EGB_IdentyfikatorIIPWrapper wrapper)
                {
                    // For example, LokalnyId "123" in namespace "PL.X" shows as "Identyfikator:
                    // 123 (PL.X)". Other values and target types fall through to the base
                    // converter.
                    return $"Identyfikator: {wrapper.LokalnyId} ({wrapper.PrzestrzenNazw})";
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
