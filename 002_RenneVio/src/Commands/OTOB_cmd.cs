/*
 * Registers OTOB with a select-polygon switch and a two-point line switch, each given its own new
 * DeOtob decorator.
 */
using ZwSoft.ZwCAD.Runtime;

using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    internal class OTOB_cmd : Gis_Obiect_cmd
    {
        [CommandMethod("OTOB")]
        public static void OTOB()
        {
            new OTOB_cmd().Evaluate();
        }

        protected OTOB_cmd()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(new DeOtob(), txts));
            _switches.Add(new Gis_cmd_DrawLineBy2Points(new DeOtob(), txts));
        }
    }
}
