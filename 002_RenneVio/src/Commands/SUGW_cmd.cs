/*
 * Registers the SUGW command, which offers a single switch that inserts a DeSugwPunkt point
 * symbol.
 */
using Library;
using RenneVio.BDOT500;
using zwr = ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    internal class SUGW_cmd : SUGx_cmd
    {
        private SUGW_cmd()
        {
            sugwPoint = new DeSugwPunkt();
        }

        override protected void initSwitches()
        {
            // This is the only switch, so the command has no polygon or line options.
            _switches.Add(new Gis_cmd_InsertPoint(sugwPoint, txts));
        }

        [zwr.CommandMethod("SUGW")]
        public static void SUGW()
        {
            new SUGW_cmd().Evaluate();
        }
        private DeSugwPunkt sugwPoint;
    }
}
