using ZWLibrary.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Oznacza Polyliny jako osie górne skarpy
    /// </summary>
    public class DeSlopeTopMarker : DeSlopeMarker
    {
        /// <summary>
        /// Overrides the tag, so top lines are told apart from bottom lines and from the shared
        /// slope marker.
        /// </summary>
        private string _MARKER = "RenneVio_Slope_Top";
        protected override string Tag()
        {
            return _MARKER;
        }
    }
}
