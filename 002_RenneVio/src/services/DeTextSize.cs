/*
 * Sets MText height from a base size scaled by the project's scale multiplier; entities that are
 * not MText are ignored.
 */
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    public class DeTextSize : Decorator
    {
        double _size;
        public DeTextSize (double size)
        {
            _size = size;
        }
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            // E.g. size 2.5 with multiplier 0.5 gives height 1.25; the multiplier is read on each
            // call.
            if (entity is MText)
            {
                (entity as MText).TextHeight = _size * global::BDOT500.ProjektMapy.RenneVio_project.Settings.ScaleMultiplier;
            }
            return 0;
        }
    }
}
