/*
 * Suite that adds t_turboewid_EGUG after the base setup and, in Finalize, zooms to the drawing
 * extents so the imported geometry is in view.
 */
using ZwSoft.ZwCAD.Runtime;
using ZWTests;

namespace RenneVio.tests.Drawers
{
    class T_TurboEwid : T_TestSuite
    {
        public override ErrorStatus Initialize()
        {
            base.Initialize();

            Add(typeof(t_turboewid_EGUG));

            return ErrorStatus.OK;
        }

        public override ErrorStatus Finalize()
        {
            ZWLibrary.Zoom.Extends();
            return ErrorStatus.OK;
        }
    }
}
