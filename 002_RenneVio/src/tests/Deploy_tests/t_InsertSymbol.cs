/*
 * Builds an InsertSymbol_cmd for the "OTRN" point from pointsRepo at the fixed position (100, 50),
 * checks the command's result with ZWAssert.Error and expects exactly one item.
 */
using System.Linq;
using BDOT500.Model;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.BDOT500;
using RenneVio.Commands;
using RenneVio.Decorators;
using ZWTests;

namespace RenneVio.tests.Deploy_tests
{
    class t_InsertSymbol : T_TestCase
    {
        public override void Evaluate()
        {
            InsertSymbol_cmd cmd = new InsertSymbol_cmd(
                symbol: PlugInApplication.pointsRepo.Get("OTRN") as BDOT_Punkt,
                px: new FixedPointProvider(new Point3d(100, 50, 0)));

            ZWAssert.Error(cmd.Evaluate());
            ZWAssert.Equals(cmd.Items.Count, 1);
        }

    }
}
