/*
 * Turns on the background mask of MText and sets its scale factor from the project settings, read
 * on each call; other entities are left as they are.
 */
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    public class DeTextWipeout : Decorator
    {
        public DeTextWipeout()
        {

        }
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {

            if (entity is MText)
            {
                (entity as MText).BackgroundFill = true;
                (entity as MText).BackgroundScaleFactor = global::BDOT500.ProjektMapy.RenneVio_project.Settings.MTextBackground;
            }
            return 0;
        }
    }
}
