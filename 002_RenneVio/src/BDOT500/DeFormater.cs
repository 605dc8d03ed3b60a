/*
 * Applies its own decorators, through the base Decorate, to each entity another decorator set
 * reports in Drawn, opening each one for write in the caller's transaction.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
    class DeFormater : Decorators.Decorators
    {
        Decorators.Decorators _drawers;
        public DeFormater(Decorators.Decorators drawers)
        {
            _drawers = drawers;
        }

        public override ZwSoft.ZwCAD.Runtime.ErrorStatus
            Decorate(Entity entity, ref Transaction tr)
        {
            // The entity argument is not read; targets come only from _drawers.Drawn.
            foreach (ObjectId id in _drawers.Drawn)
            {
                Entity e = tr.GetObject(id, OpenMode.ForWrite) as Entity;
                base.Decorate(e, ref tr);
            }
            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }
    }
}
