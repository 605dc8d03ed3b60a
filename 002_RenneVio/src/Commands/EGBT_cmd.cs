/*
 * Registers the EGBT command. After the base constructor has run, its constructor adds a
 * select-polygon switch and then a draw-polygon switch, and the inherited Evaluate uses them.
 */
using RenneVio.Commands;
using RenneVio.BDOT500;
using RenneVio.services;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ErrorStatus = ZwSoft.ZwCAD.Runtime.ErrorStatus;
using ZwSoft.ZwCAD.Runtime;
using BDOT500;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Colors;

namespace RenneVio.Commands
{
    class EGBT_cmd : Gis_Obiect_cmd
    {
        [CommandMethod("EGBT")]
        public static void EGBT()
        {
            new EGBT_cmd().Evaluate();
        }

        protected EGBT_cmd() : base()
        {

            // Giving each switch its own DeEgbt keeps any state that one switch sets on its
            // decorator away from the other.
            _switches.Add(new Gis_cmd_SelectPolygon(new DeEgbt(), txts));
            _switches.Add(new Gis_cmd_DrawPolygon(txts.get("IDS_DrawPolygon_KWORD"), new DeEgbt(), txts));
        }
    }
}
