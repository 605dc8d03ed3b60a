/*
 * Registers OTOF with a select-polygon switch and a two-point line switch, each given its own new
 * DeOtof decorator.
 */
using ZwSoft.ZwCAD.Runtime;

using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    internal class OTOF_cmd : Gis_Obiect_cmd
    {
        [CommandMethod("OTOF")]
        public static void OTOF()
        {
            new OTOF_cmd().Evaluate();
        }

        protected OTOF_cmd()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(new DeOtof(), txts));
            _switches.Add(new Gis_cmd_DrawLineBy2Points(new DeOtof(), txts));
        }    
    }
}
