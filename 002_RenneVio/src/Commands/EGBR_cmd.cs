/*
 * Registers the EGBR command; each read of its expression-bodied decorators returns a new DeEgbr
 * or DeEgbr_Description, so no instance is shared.
 */
using RenneVio.Decorators;
using RenneVio.Commands;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    class EGBR_cmd : Gis_PoligonOrDescription_cmd
    {
        [CommandMethod("EGBR")]
        public static void EGBR()
        {
            new EGBR_cmd().Evaluate();
        }
        protected override Decorator decorator => new DeEgbr();
        protected override Decorator descriptionDecorator => new DeEgbr_Description();
    }
}
