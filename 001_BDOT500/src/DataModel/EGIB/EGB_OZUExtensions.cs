/*
 * Maps EGB_OZU values to and from the symbol strings held in ZnakAttribute on their enum members,
 * by reflection. ZZnaku finds a value by calling NaZnak on each member.
 */
using System;
using System.Reflection;

namespace BDOT500.DataModel.EGIB
{
    public static class EGB_OZUExtensions
    {
        public static string NaZnak(this EGB_OZU ofu)
        {
            var ftype = ofu.GetType();
            // GetField looks up the member by the name from ToString, so a value with no named
            // member gives null, and NaZnak then returns null.
            FieldInfo fi = ftype.GetField(ofu.ToString());
            var attribute = fi?.GetCustomAttribute<ZnakAttribute>();
            return attribute?.Znak;
        }

        public static EGB_OZU ZZnaku(string znak)
        {
            // Members are scanned in declaration order and the first match wins; a null symbol
            // matches the first member that has no attribute.
            foreach (EGB_OZU fu in Enum.GetValues(typeof(EGB_OZU)))
            {
                if (fu.NaZnak() == znak)
                {
                    return fu;
                }
            }
            throw new ArgumentException("Brak źródła dla znaku: " + znak);
        }
    }
}
