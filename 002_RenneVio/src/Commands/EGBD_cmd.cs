/*
 * Registers the EGBD command; decorator and descriptionDecorator are expression-bodied, so each
 * read returns a new DeEgbd or DeEgbd_Description instead of a shared one.
 */
using RenneVio.Decorators;
using RenneVio.Commands;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    class EGBD_cmd : Gis_PoligonOrDescription_cmd
    {
        [CommandMethod("EGBD")]
        public static void EGBD()
        {
            new EGBD_cmd().Evaluate();
        }
        protected override Decorator decorator => new DeEgbd();
        protected override Decorator descriptionDecorator => new DeEgbd_Description();
    }
}
