/*
 * Registers the SUCW command, which offers a single switch that inserts a DeSucwPunkt point
 * symbol.
 */
using Library;
using RenneVio.BDOT500;
using zwr = ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    internal class SUCW_cmd : SUCx_cmd
    {
        private SUCW_cmd()
        {
            sucwPoint = new DeSucwPunkt();
        }

        override protected void initSwitches()
        {
            // This is the only switch, so the command has no polygon or line options.
            _switches.Add(new Gis_cmd_InsertPoint(sucwPoint, txts));
        }

        [zwr.CommandMethod("SUCW")]
        public static void SUCW()
        {
            new SUCW_cmd().Evaluate();
        }
        private DeSucwPunkt sucwPoint;
    }
}
