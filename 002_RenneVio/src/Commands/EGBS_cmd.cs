/*
 * Registers the EGBS command. After the base constructor runs, its constructor creates a direction
 * selector and then adds two stairs switches, one for selecting and one for drawing, each with its
 * own DeEgbs.
 */
using RenneVio.BDOT500;
using RenneVio.services;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.EditorInput;
using RenneVio.services.Stairs;

namespace RenneVio.Commands
{
    class EGBS_cmd : Gis_Obiect_cmd
    {
        [CommandMethod("EGBS")]
        public static void EGBS()
        {
            new EGBS_cmd().Evaluate();
        }

        StairsDirectionSelector stairsDirection;
        protected EGBS_cmd() : base()
        {
            stairsDirection = new StairsDirectionSelector(txts);
            _switches.Add(new Gis_cmd_SelectStairs(new DeEgbs(), txts));
            // The draw switch reuses the same draw-polygon keyword text that the polygon commands
            // use.
            _switches.Add(new Gis_cmd_DrawStairs(txts.get("IDS_DrawPolygon_KWORD"), new DeEgbs(), txts));

        }
    }
}
