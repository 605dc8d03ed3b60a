/*
 * Registers the EGBO command; its constructor adds four switches in order: select polygon,
 * rectangle, circle, and point symbol. The first three use a new DeEgbo each, and the point switch
 * uses DeEgboPunkt.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using static RenneVio.services.DrawRectangle;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class EGBO_cmd : Gis_Obiect_cmd
    {
        [CommandMethod("EGBO")]
        public static void EGBO()
        {
            new EGBO_cmd().Evaluate();
        }

        protected EGBO_cmd() : base()
        {
            
            _switches.Add(new Gis_cmd_SelectPolygon(new DeEgbo(), txts));
            // The rectangle switch receives RectangleSymbolParams(4, 2, "EGBO"), and the circle
            // switch below receives 0 as its last argument.
            _switches.Add(new Gis_cmd_Rectangle(txts.get("IDS_Prostokatny_KWORD"),new DeEgbo(), txts, new RectangleSymbolParams(4, 2, "EGBO")));
            _switches.Add(new Gis_cmd_DrawCircle(txts.get("IDS_Okragly_KWORD"), new DeEgbo(), txts, 0));
            _switches.Add(new Gis_cmd_InsertPoint(txts.get("IDS_AsSymbol_KWORD"), new DeEgboPunkt(), txts));
        }
    }
}
