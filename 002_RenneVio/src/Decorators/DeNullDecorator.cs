/*
 * A decorator whose Decorate changes neither the entity nor the transaction and returns
 * ErrorStatus.OK on every call.
 */
using Library;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Decorators
{
    internal class DeNullDecorator : Decorator
    {
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            return ErrorStatus.OK;
        }
    }
}
