/*
 * A decorator that erases whatever entity it is given and then reports OK.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
    class DeEraser : Decorator
    {
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            entity.Erase();
            return ErrorStatus.OK;
        }
    }
}
