/*
 * Prints RenneVio_cmd.License on a new line; nothing is asserted.
 */
using RenneVio.Commands;
using ZWTests;

namespace RenneVio.tests.Deploy_tests
{
    class t_IsLicensed : T_TestCase
    {
        public override void Evaluate()
        {
            Print("\n" + RenneVio_cmd.License);
        }
    }
}
