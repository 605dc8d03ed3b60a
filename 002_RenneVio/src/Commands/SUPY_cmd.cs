/*
 * Registers the SUPY command, whose only switch inserts a point with a DeSupyPunkt made in the
 * constructor.
 */
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SUPY_cmd : SUPx_cmd
    {
        private DeSupyPunkt supyPoint;

        private SUPY_cmd() : base()
        {
            supyPoint = new DeSupyPunkt();
        }

        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_InsertPoint(supyPoint, txts));
        }

        [CommandMethod("SUPY")]
        public static void SUPY()
        {
            new SUPY_cmd().Evaluate();
        }
    }
}
