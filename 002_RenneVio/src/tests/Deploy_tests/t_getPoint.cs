/*
 * Fetches the "OSPF" point from pointsRepo, prints it, and asserts that the file at its Path
 * exists.
 */
using System.IO;
using BDOT500.Model;
using ZWTests;

namespace RenneVio.tests.Deploy_tests
{
    class t_getPoint : T_TestCase
    {
        public override void Evaluate()
        {
            var point = PlugInApplication.pointsRepo.Get("OSPF") as BDOT_Punkt;
            Print("\n" + point);
            ZWAssert.True(File.Exists(point.Path));
        }
    }
}
