/*
 * Sets one system variable to a stored value each time it decorates; the entity and transaction
 * are ignored and the result is always OK.
 */
using ZwSoft.ZwCAD.ApplicationServices.Core;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Decorators
{
    class DeSystemVariable : Decorator
    {
        private string name;
        private object val;
        public DeSystemVariable(string name, object val)
        {
            this.name = name;
            this.val = val;
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            Application.SetSystemVariable(name, val);
            return ErrorStatus.OK;
        }
    }
}
