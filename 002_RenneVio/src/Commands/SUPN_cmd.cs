/*
 * Registers the SUPN command, whose only switch inserts a point with a DeSupnPunkt made in the
 * constructor.
 */
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;

namespace RenneVio.Commands
{
    class SUPN_cmd : SUPx_cmd
    {
        private DeSupnPunkt supnPoint;

        private SUPN_cmd() : base()
        {
            supnPoint = new DeSupnPunkt();
        }

        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_InsertPoint(supnPoint, txts));
        }

        [CommandMethod("SUPN")]
        public static void SUPN()
        {
            new SUPN_cmd().Evaluate();
        }
    }
}
