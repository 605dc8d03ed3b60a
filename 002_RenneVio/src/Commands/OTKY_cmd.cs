/*
 * Registers OTKY with a select-polygon switch and a draw-line switch. Because line returns a new
 * DeOtkyLine on every read, the two switches get separate decorator instances.
 */
using ZwSoft.ZwCAD.Runtime;

using BDOT500.Model;

using ZWLibrary;
using RenneVio.BDOT500;
using RenneVio.Decorators;


namespace RenneVio.Commands
{
    internal class OTKY_cmd : Gis_Obiect_cmd
    {
        [CommandMethod("OTKY")]
        public static void OTKY()
        {
            new OTKY_cmd().Evaluate();
        }

        protected OTKY_cmd()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(line, txts));
            _switches.Add(new Gis_cmd_DrawLine(line, txts));
        }

        protected virtual Decorator line { get { return new DeOtkyLine(); } }
    }
}
