/*
 * Test suite that registers one drawer test type in Initialize and calls Zoom.Extends in Finalize,
 * once the suite's tests have run.
 */
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;
using ZWTests;

namespace RenneVio.tests.Drawers
{
    class T_OT : T_TestSuite
    {
        public override ErrorStatus Initialize()
        {
            _tests.Add(typeof(t_otbs_pgcdc774b4_drawer));
            
            return ErrorStatus.OK;
        }

        public override ErrorStatus Finalize()
        {
            Zoom.Extends();
            return ErrorStatus.OK;
        }
    }
}
