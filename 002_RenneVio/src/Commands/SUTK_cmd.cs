/*
 * Registers the SUTK command, whose only switch inserts a point with a DeSutkPunkt made in the
 * constructor.
 */
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SUTK_cmd : SUTx_cmd
    {
        private DeSutkPunkt sutkPoint;

        private SUTK_cmd() : base()
        {
            sutkPoint = new DeSutkPunkt();
        }

        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_InsertPoint(sutkPoint, txts));
        }

        [CommandMethod("SUTK")]
        public static void SUTK()
        {
            new SUTK_cmd().Evaluate();
        }
    }
}
