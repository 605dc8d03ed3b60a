/*
 * Registers the SUKW command, whose only switch inserts a point with a DeSukwPunkt created once
 * per command instance.
 */
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SUKW_cmd : SUKx_cmd
    {
        private DeSukwPunkt sukwPoint = new DeSukwPunkt();

        private SUKW_cmd() { }

        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_InsertPoint(sukwPoint, txts));
        }

        [CommandMethod("SUKW")]
        public static void SUKW()
        {
            new SUKW_cmd().Evaluate();
        }
    }
}
