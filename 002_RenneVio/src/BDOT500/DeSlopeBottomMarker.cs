using ZWLibrary.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Oznacza Polyliny jako osie dolne skarpy
    /// </summary>
    public class DeSlopeBottomMarker : DeSlopeMarker
    {
        /// <summary>
        /// A separate tag for bottom lines, read the same way as the top and shared slope tags.
        /// </summary>
        private string _MARKER = "RenneVio_Slope_Bottom";
        protected override string Tag()
        {
            return _MARKER;
        }
    }
}
