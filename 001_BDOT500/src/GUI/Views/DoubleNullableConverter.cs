using System.ComponentModel;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Edits a double? in the grid; an empty cell clears the value to null.
    /// </summary>
    public class DoubleNullableConverter : NullableConverter
    {
        public DoubleNullableConverter() : base(typeof(double?)) { }
    }
}
