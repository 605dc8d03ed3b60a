/*
 * Sets the line weight given at construction on each entity it decorates; nothing here can fail,
 * so Decorate always returns OK.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Decorators
{
    /// <summary>
    /// Ustaena grubość linii
    /// </summary>
    public class DeLineWeight : Decorator
    {
        private LineWeight lw;

        public DeLineWeight(LineWeight lw)
        {
            this.lw = lw;
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            entity.LineWeight = lw;
            return ErrorStatus.OK;
        }
    }
}
