/*
 * Adds a description-insertion switch after the polygon switches, using a description decorator
 * that each subclass supplies.
 */
namespace RenneVio.Commands
{
    abstract class Gis_PoligonOrDescription_cmd : Gis_Poligon_cmd
    {
        protected override void initSwitches()
        {
            base.initSwitches();
            _switches.Add(new Gis_cmd_InsertDescription(descriptionDecorator, txts));
        }

        protected abstract Decorators.Decorator descriptionDecorator { get; }
    }
}
