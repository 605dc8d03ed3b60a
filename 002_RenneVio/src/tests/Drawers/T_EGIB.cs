/*
 * Registers the t_egib_niegraficzne test type with the suite in Initialize, and calls Zoom.Extends
 * in Finalize.
 */
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;
using ZWTests;

namespace RenneVio.tests.Drawers
{
    class T_EGIB : T_TestSuite
    {
        public override ErrorStatus Initialize()
        {
            _tests.Add(typeof(t_egib_niegraficzne));
            return ErrorStatus.OK;
        }
        public override ErrorStatus Finalize()
        {
            Zoom.Extends();
            return ErrorStatus.OK;
        }
    }
}
